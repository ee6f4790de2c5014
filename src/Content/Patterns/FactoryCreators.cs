/*
 * Builds the teaching pages for a factory that hands object creation to a list of creators. The
 * constructor fills the header, tool tip, title, summary and rationale fields and the picture, all
 * inherited from PatternBase. It then calls MakeExplainPages and MakeWatchPages, and only after
 * both have run does it total the step count from the two counters those methods reset. Each page
 * is opened with a Create call and closed with the matching Done call. In between, short code
 * snippets and full C++ and C# sample sources are built as strings in reusable locals and handed
 * over whole.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Declares no fields of its own. All of its work is done in the constructor, by assigning
    /// PatternBase's underscore-prefixed fields and calling the inherited page-building methods.
    /// </summary>
    internal class FactoryCreators : PatternBase
    {
        //
        // Constructor
        // Does the work of creating all the pages
        //
        public FactoryCreators()
        {
            // _Header and _ToolTip are the short labels. The tool tip repeats the header text and
            // adds the one-line purpose after a dash.
            _Header = "Factory, w/Creators";
            _ToolTip = "Pattern: Factory, w/Creators - Centralized object creation.";

            // _title, _what and _phrase state the same idea at three lengths: a title, a one-line
            // definition and a plain phrase.
            _title = "Factory, w/Creators";
            _what = "Factory - Centralized object creation.";
            _phrase = "One place to create new objects.";

            // The first assignment uses '=' so _why starts empty, and every later line appends
            // with '+='. The leading tab indents the opening sentence, and each lone "\n" line
            // leaves a blank line between paragraphs.
            _why  = "\tThis is a simple object factory that uses 'creators' to create the selected class type.\n";
            _why += "\n";
            _why += "When you have a large number of objects to be created, is it sometimes better to ";
            _why += "group them into separate creators. There is still just one place for the calling ";
            _why += "routines to get an object, but the factory itself will use 'creators' to create them.\n";
            _why += "\n";
            // The paint-program paragraph splits objects into three groups, tools, brushes and
            // pens, each with its own creator. This matches the samples below, where each creator
            // answers for exactly one product kind.
            _why += "A paint program could have a palette of tools. We could use a factory and one 'creator' ";
            _why += "for creation of these tool objects.  We could use another 'creator' for paint brushes, ";
            _why += "and still another for pens.";

            // The picture comes from the project's resources under the name FactoryC. No page
            // built below refers to it directly.
            _Picture = Properties.Resources.FactoryC;

            // The explain pages are built before the watch pages. Each of the two methods sets
            // only its own counter to zero at its start and leaves the other one alone.
            MakeExplainPages();
            MakeWatchPages();

            // This line must stay after both builder calls, because they zero the counters; read
            // earlier, it would see values that were not reset by this build. MakeExplainPages
            // opens nine explain pages and MakeWatchPages four work pages. The constant 2 is added
            // on top, so counts of 9 and 4 would give 15.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        //
        // MakeExplainPages
        // Make the needed steps to step through a build of this class
        //
        private void MakeExplainPages()
        {
            // c collects the text for the current piece and is reset with '=' at the start of each
            // new listing. d and e hold the comment header blocks for the first and second class
            // of a pair, so each block can be pasted into both the header and the source text of
            // that class.
            string c;
            string d;
            string e;


			// ====================== iProduct =====================================

            _iNumExplainSteps = 0;      // None so far

            // First page: the product interface. Every explain page follows the same order: create
            // the page, name the type, describe it, give short C++ and C# snippets, give the full
            // C++ listing, give the full C# listing, then finish the page.
            CreateExplainPage();
            AddInterface("IProduct");
            // The description ends with "\n" on each line, so the text keeps its own paragraph
            // breaks when shown.
            c = "First we create an interface, 'IProduct', that will be what we are building.\n";
            c += "\n";
            c += "We will use this interface to create different classes that we want the factory(s) to provide.\n";
            AddDescr1(c);

            // Each AddCodeCpp or AddCodeCSharp call passes one line of the short snippet, in
            // order. The full listings further down repeat the same declarations with comments and
            // bodies.
            AddCodeCpp("class IProduct");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  IProduct(void);");
            AddCodeCpp("  ~IProduct(void);");
            AddCodeCpp("  virtual void printMessage(char *msg) = 0;");
            AddCodeCpp("};");

            AddCodeCSharp("public interface IProduct");
            AddCodeCSharp("{");
            AddCodeCSharp("   void printMessage(string msg);");
            AddCodeCSharp("}");

            // d is the header comment block for IProduct. It is inserted into the .h, the .cpp and
            // the .cs text, so editing it changes all three listings at once.
            d  = "// Pattern: Factory - Creator\n";
            d += "// Object: IProduct\n";
            d += "// Purpose: Product that a creator will create.\n";
            d += "// Relationships: Base, so none.\n";
            d += "// Methods:\n";
            d += "//     printMessage - Example routine.\n";

            // The C++ text puts the header and the source file one after the other in a single
            // string, split by a row of '=' characters. Like every source call in this class, it
            // is passed with 0 as the second argument.
            c = "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: IProduct.h\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class IProduct\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tIProduct(void);\n";
            c += "\t// Destructor\n";
            c += "\t~IProduct(void);\n";
            c += "\n";
            c += "\t// Test routine\n";
            // In the sample, printMessage is pure virtual, so IProduct cannot be instantiated and
            // each product class must supply its own version.
            c += "\tvirtual void printMessage(char *msg) = 0;\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: IProduct.cpp\n";
            c += d;
            c += "\n";
            c += "#include \"IProduct.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "IProduct::IProduct(void)\n";
            c += "{\n";
            // Inside the C# literal, "\\n" yields the two characters backslash and n. The
            // generated C++ therefore contains a printf escape rather than a real line break, and
            // the same doubling is used wherever generated code prints.
            c += "\tprintf(\"IProduct constructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "IProduct::~IProduct(void)\n";
            c += "{\n";
            c += "\tprintf(\"IProduct destructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCpp(c, 0);

            // The C# version is an interface alone, with no constructor or destructor, so unlike
            // the C++ class it writes no trace line of its own.
            c  = "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: IProduct.cs\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic interface IProduct\n";
            c += "\t{\n";
            c += "\t\t// Test routine\n";
            c += "\t\tvoid printMessage(string msg);\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();


			// ====================== cProductOne and cProductTwo =====================================

            CreateExplainPage();
            // Two classes are named on this one page because both products are explained together
            // and share one pair of listings.
            AddClass("cProductOne");
            AddClass("cProductTwo");

            c  = "We now use the 'IProduct' interface and create two different types ";
            c += "of objects.\n\n";
            c += "You may have more classes in your application, doing 2 here will show ";
            c += "that we can create different types of products.\n";
            AddDescr1(c);

            AddCodeCpp("class cProductOne : IProduct");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  cProductOne(void);");
            AddCodeCpp("  ~cProductOne(void);");
            AddCodeCpp("  void printMessage(char *msg);");
            AddCodeCpp("};");

            // The '...' entries stand in for bodies that appear only in the full listings below.
            AddCodeCSharp("public class cProductOne : IProduct");
            AddCodeCSharp("{");
            AddCodeCSharp("public cProductOne() ...");
            AddCodeCSharp("public void printMessage(string msg) ...");
            AddCodeCSharp("}");

            // d and e differ only in their Object line, one block for each product class.
            d  = "// Pattern: Factory - Creator\n";
            d += "// Object: cProductOne\n";
            d += "// Purpose: Product that a creator will create.\n";
            d += "// Relationships: Derived from 'IProduct'\n";
            d += "// Methods:\n";
            d += "//     printMessage - Example routine.\n";

            e  = "// Pattern: Factory - Creator\n";
            e += "// Object: cProductTwo\n";
            e += "// Purpose: Product that a creator will create.\n";
            e += "// Relationships: Derived from 'IProduct'\n";
            e += "// Methods:\n";
            e += "//     printMessage - Example routine.\n";

            // One string carries four sections in order: cProductOne.h, cProductOne.cpp,
            // cProductTwo.h and cProductTwo.cpp. This lets the whole pair go through the single
            // AddSrcCpp call at the end of this block.
            c = "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: cProductOne.h\n";
            c += d;
            c += "\n";
            c += "#include \"IProduct.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class cProductOne : public IProduct\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tcProductOne(void);\n";
            c += "\t// Destructor\n";
            c += "\t~cProductOne(void);\n";
            c += "\n";
            c += "\t// Support IProduct interface\n";
            c += "\tvoid printMessage(char *msg);\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: cProductOne.cpp\n";
            c += d;
            c += "\n";
            c += "#include \"cProductOne.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "cProductOne::cProductOne(void)\n";
            c += "{\n";
            c += "\tprintf(\"cProductOne constructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "cProductOne::~cProductOne(void)\n";
            c += "{\n";
            c += "\tprintf(\"cProductOne destructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Support IProduct interface\n";
            c += "void cProductOne::printMessage(char *msg)\n";
            c += "{\n";
            // Each product prints its own class name before the caller's message. That is how the
            // results page shows which class answered: a Prod1 request yields 'Printed from
            // cProductOne' followed by the text passed in.
            c += "\tprintf(\"Printed from cProductOne\\n\");\n";
            c += "\tprintf(msg);\n";
            c += "\tprintf(\"\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: cProductTwo.h\n";
            c += e;
            c += "\n";
            c += "#include \"IProduct.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class cProductTwo : public IProduct\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tcProductTwo(void);\n";
            c += "\t// Destructor\n";
            c += "\t~cProductTwo(void);\n";
            c += "\n";
            c += "\t// Support IProduct interface\n";
            c += "\tvoid printMessage(char *msg);\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: cProductTwo.cpp\n";
            c += e;
            c += "\n";
            c += "#include \"cProductTwo.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "cProductTwo::cProductTwo(void)\n";
            c += "{\n";
            c += "\tprintf(\"cProductTwo constructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "cProductTwo::~cProductTwo(void)\n";
            c += "{\n";
            c += "\tprintf(\"cProductTwo destructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Support IProduct interface\n";
            c += "void cProductTwo::printMessage(char *msg)\n";
            c += "{\n";
            c += "\tprintf(\"Printed from cProductTwo\\n\");\n";
            c += "\tprintf(msg);\n";
            c += "\tprintf(\"\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCpp(c, 0);

            // The C# pair follows the same plan, with both classes in one string and one
            // AddSrcCSharp call. cProductTwo's listing spells out System.Console where cProductOne
            // relies on the using directive, and both refer to the same class.
            c  = "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: cProductOne.cs\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic class cProductOne : IProduct\n";
            c += "\t{\n";
            c += "\t\tpublic cProductOne()\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"cProductOne constructor called\");\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Support IProduct interface\n";
            c += "\t\tpublic void printMessage(string msg)\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"Printed from cProductOne\");\n";
            c += "\t\t\tConsole.WriteLine(msg);\n";
            c += "\t\t}\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: cProductTwo.cs\n";
            c += e;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic class cProductTwo : IProduct\n";
            c += "\t{\n";
            c += "\t\tpublic cProductTwo()\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"cProductTwo constructor called\");\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Support IProduct interface\n";
            c += "\t\tpublic void printMessage(string msg)\n";
            c += "\t\t{\n";
            c += "\t\t\tSystem.Console.WriteLine(\"Printed from cProductTwo\");\n";
            c += "\t\t\tSystem.Console.WriteLine(msg);\n";
            c += "\t\t}\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();


			// ====================== iCreator =====================================

            CreateExplainPage();
            // Third page: the creator interface, which every creator class in the sample
            // implements.
            AddInterface("ICreator");

            c = "Now we create a new interface, 'ICreator', that will be used to create products.\n";
            c += "\n";
            c += "We will use this interface to create different creators that we want the factory to use.";
            AddDescr1(c);

            AddCodeCpp("class ICreator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  ICreator(void);");
            AddCodeCpp("  ~ICreator(void);");
            AddCodeCpp("  // Create a product");
            // The C++ creator takes a long so it can receive the enum values declared later in
            // factoryC.h. The C# version takes productCType directly.
            AddCodeCpp("  virtual IProduct *createProduct(long which) = 0;");
            AddCodeCpp("};");

            AddCodeCSharp("public interface ICreator");
            AddCodeCSharp("{");
            AddCodeCSharp("IProduct createProduct(productCType which);");
            AddCodeCSharp("}");

            // d is overwritten for ICreator, and e is left unused on this page because there is
            // only one type.
            d  = "// Pattern: Factory - Creator\n";
            d += "// Object: ICreator\n";
            d += "// Purpose: Base class for all 'creators' of 'products'\n";
            d += "// Relationships: Base, so none.\n";
            d += "// Methods:\n";
            d += "//     createProduct - Create the requested product and return it.\n";

            c = "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: ICreator.h\n";
            c += d;
            c += "\n";
            c += "#include \"IProduct.h\"\t\t\t// Product base class\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class ICreator\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tICreator(void);\n";
            c += "\t// Destructor\n";
            c += "\t~ICreator(void);\n";
            c += "\n";
            c += "\t// Create a product\n";
            c += "\tvirtual IProduct *createProduct(long which) = 0;\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: ICreator.cpp\n";
            c += d;
            c += "\n";
            c += "#include \"ICreator.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "ICreator::ICreator(void)\n";
            c += "{\n";
            c += "\tprintf(\"ICreator constructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "ICreator::~ICreator(void)\n";
            c += "{\n";
            c += "\tprintf(\"ICreator destructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCpp(c, 0);

            c  = "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: ICreator.cs\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic interface ICreator\n";
            c += "\t{\n";
            c += "\t\t// Create a product\n";
            c += "\t\tIProduct createProduct(productCType which);\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();


			// ====================== CreatorOne and CreatorTwo =====================================

            CreateExplainPage();
            // Fourth page: the two concrete creators, one for each product.
            AddClass("creatorOne");
            AddClass("creatorTwo");

            c  = "We now use the 'ICreator' interface and create two different types ";
            c += "of creator objects.\n\n";
            c += "You may have more classes, normally you will have one creator for each ";
            c += "of the major groups of objects you are creating. This helps to ";
            c += "organize your code better.";
            AddDescr1(c);

            AddCodeCpp("class creatorOne : ICreator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  creatorOne(void);");
            AddCodeCpp("  ~creatorOne(void);");
            AddCodeCpp("  // Create a product");
            AddCodeCpp("  IProduct *createProduct(long which);");
            AddCodeCpp("};");

            AddCodeCSharp("public class creatorOne : ICreator");
            AddCodeCSharp("{");
            AddCodeCSharp("public creatorOne() ...");
            AddCodeCSharp("// Create a product");
            AddCodeCSharp("public IProduct createProduct(productCType which) ...");
            AddCodeCSharp("}");

            // d and e now belong to creatorOne and creatorTwo. The product blocks from the earlier
            // page are no longer needed, so the same locals are simply overwritten.
            d  = "// Pattern: Factory - Creator\n";
            d += "// File: creatorOne.h\n";
            d += "// Object: creatorOne\n";
            d += "// Purpose: Creator that will product products\n";
            d += "// Relationships: Derived from 'ICreator'\n";
            d += "// Methods:\n";
            d += "//     createProduct - Create the requested product and return it.\n";

            e  = "// Pattern: Factory - Creator\n";
            e += "// File: creatorTwo.h\n";
            e += "// Object: creatorTwo\n";
            e += "// Purpose: Creator that will product products\n";
            e += "// Relationships: Derived from 'ICreator'\n";
            e += "// Methods:\n";
            e += "//     createProduct - Create the requested product and return it.\n";

            c = "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: creatorOne.h\n";
            c += d;
            c += "\n";
            c += "#include \"ICreator.h\"\t\t// Creator base class\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class creatorOne : public ICreator\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tcreatorOne(void);\n";
            c += "\t// Destructor\n";
            c += "\t~creatorOne(void);\n";
            c += "\n";
            c += "\t// Create a product\n";
            c += "\tIProduct *createProduct(long which);\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: creatorOne.cpp\n";
            c += d;
            c += "\n";
            c += "#include \"creatorOne.h\"\n";
            c += "#include \"cProductOne.h\"\n";
            c += "#include \"factoryC.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "creatorOne::creatorOne(void)\n";
            c += "{\n";
            c += "\tprintf(\"creatorOne constructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "creatorOne::~creatorOne(void)\n";
            c += "{\n";
            c += "\tprintf(\"creatorOne destructor called\\n\");\n";
            c += "}\n";
            c += "\n";
            c += "// Create a product\n";
            // In the sample, each creator's switch has a single case. Any other value leaves
            // product at NULL, and that NULL is the signal the factory uses to move on to the next
            // creator. For example, creatorOne given Prod2 (value 2) matches no case and returns
            // NULL.
            c += "IProduct *creatorOne::createProduct(long which)\n";
            c += "{\n";
            c += "\tIProduct\t*product = NULL;\n";
            c += "\n";
            c += "\tswitch (which)\n";
            c += "\t{\n";
            c += "\tcase Prod1:\n";
            // The creator prints before it calls new. On the results page, 'Printed from
            // creatorOne' therefore comes ahead of 'cProductOne constructor called'.
            c += "\t\tprintf(\"Printed from creatorOne\\n\");\n";
            c += "\t\tproduct = new cProductOne();\n";
            c += "\t\tbreak;\n";
            c += "\t}\n";
            c += "\n";
            c += "\treturn product;\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";

            // This line appends with '+=' rather than resetting c. creatorTwo's header and source
            // therefore continue the same string as creatorOne's, and both reach the single
            // AddSrcCpp call below.
            c += "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: creatorTwo.h\n";
            c += e;
            c += "\n";
            c += "#include \"ICreator.h\"\t\t// Creator base class\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "class creatorTwo : public ICreator\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tcreatorTwo(void);\n";
            c += "\t// Destructor\n";
            c += "\t~creatorTwo(void);\n";
            c += "\n";
            c += "\t// Create a product\n";
            c += "\tIProduct *createProduct(long which);\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "\n";
            c += "// File: creatorTwo.cpp\n";
            c += e;
            c += "\n";
            c += "#include \"creatorTwo.h\"\n";
            c += "#include \"cProductTwo.h\"\n";
            c += "#include \"factoryC.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "creatorTwo::creatorTwo(void)\n";
            c += "{\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "creatorTwo::~creatorTwo(void)\n";
            c += "{\n";
            c += "}\n";
            c += "\n";
            c += "// Create a product\n";
            c += "IProduct *creatorTwo::createProduct(long which)\n";
            c += "{\n";
            c += "\tIProduct\t*product = NULL;\n";
            c += "\n";
            c += "\tswitch (which)\n";
            c += "\t{\n";
            // creatorTwo answers only Prod2. Neither creator has a case for Prod3 (value 3), so in
            // the sample a Prod3 request gets NULL from every creator and so from the factory.
            c += "\tcase Prod2:\n";
            c += "\t\tprintf(\"Printed from creatorTwo\\n\");\n";
            c += "\t\tproduct = new cProductTwo();\n";
            c += "\t\tbreak;\n";
            c += "\t}\n";
            c += "\n";
            c += "\treturn product;\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCpp(c, 0);

            c  = "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: creatorOne.cs\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic class creatorOne : ICreator\n";
            c += "\t{\n";
            c += "\t\tpublic creatorOne()\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"creatorOne constructor called\");\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Create a product\n";
            c += "\t\tpublic IProduct createProduct(productCType which)\n";
            c += "\t\t{\n";
            c += "\t\t\tIProduct\tproduct = null;\n";
            c += "\n";
            // The C# creators write an extra 'createProduct called' line on entry, before the
            // switch. That line is what the results page shows as 'creatorOne.createProduct
            // called'.
            c += "\t\t\tConsole.WriteLine(\"creatorOne.createProduct called\");\n";
            c += "\t\t\tswitch (which)\n";
            c += "\t\t\t{\n";
            c += "\t\t\t\tcase productCType.Prod1:\n";
            c += "\t\t\t\t\tSystem.Console.WriteLine(\"Printed from creatorOne\");\n";
            c += "\t\t\t\t\tproduct = new cProductOne();\n";
            c += "\t\t\t\t\tbreak;\n";
            c += "\t\t\t}\n";
            c += "\n";
            c += "\t\t\treturn product;\n";
            c += "\t\t}\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "using System;\n";
            c += "\n";
            c += "// File: creatorTwo.cs\n";
            c += e;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "\tpublic class creatorTwo : ICreator\n";
            c += "\t{\n";
            c += "\t\tpublic creatorTwo()\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"creatorTwo constructor called\");\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Create a product\n";
            c += "\t\tpublic IProduct createProduct(productCType which)\n";
            c += "\t\t{\n";
            c += "\t\t\tIProduct\tproduct = null;\n";
            c += "\n";
            c += "\t\t\tConsole.WriteLine(\"creatorTwo.createProduct called\");\n";
            c += "\t\t\tswitch (which)\n";
            c += "\t\t\t{\n";
            c += "\t\t\t\tcase productCType.Prod2:\n";
            c += "\t\t\t\t\tSystem.Console.WriteLine(\"Printed from creatorTwo\");\n";
            c += "\t\t\t\t\tproduct = new cProductTwo();\n";
            c += "\t\t\t\t\tbreak;\n";
            c += "\t\t\t}\n";
            c += "\n";
            c += "\t\t\treturn product;\n";
            c += "\t\t}\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();


			// ====================== FactoryC =====================================

            CreateExplainPage();
            // Fifth page: the factory itself, which owns the creator list and routes each request
            // through it.
            AddClass("factoryC");

            c  = "Now that we have something to produce, we create the factory class, ";
            c += "'factoryC'.\n";
            c += "\n";
            c += "This is the extendable factory class that we can add more creators to when they are needed.\n";
            AddDescr1(c);

            // The short snippets stop after the constructor and destructor. addCreator and
            // createProduct are left for the page that follows this one.
            AddCodeCpp("class factoryC");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  factoryC(void);");
            AddCodeCpp("  ~factoryC(void);");

            AddCodeCSharp("public class factoryC");
            AddCodeCSharp("{");
            AddCodeCSharp("public factoryC() ...");

            d  = "// Pattern: Factory - Creator\n";
            d += "// File: factoryC.h\n";
            d += "// Object: factoryC\n";
            d += "// Purpose: Factory, creating Creators that create Products\n";
            d += "// Relationships: Base, so none.\n";
            d += "// Methods:\n";
            d += "//     createProduct - Create the requested product and return it.\n";
            d += "//     addCreator - Add a creator to the list of creators we handle.\n";

            c = "\n";
            c += "#pragma once\n";
            c += "\n";
            c += "// File: factoryC.h\n";
            c += d;
            c += "\n";
            c += "#include \"IProduct.h\"\t\t// Product base class\n";
            c += "#include \"ICreator.h\"\t\t// Creator base class\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "// Add in all supported products here\n";
            // productCType starts at 1, so Prod1 = 1, Prod2 = 2 and Prod3 = 3. No named value is
            // 0, so a kind of 0 matches no creator's case.
            c += "enum productCType\n";
            c += "{\n";
            c += "\tProd1 = 1,\n";
            c += "\tProd2,\n";
            c += "\tProd3\n";
            c += "};\n";
            c += "\n";
            // sCreatorRec is one node of a singly linked list: the creator it holds and a pointer
            // to the next node, with NULL marking the end.
            c += "typedef struct sCreatorRec\n";
            c += "{\n";
            c += "\tICreator *creator;\n";
            c += "\tsCreatorRec *next;\n";
            c += "}sCreatorRec;\n";
            c += "\n";
            c += "class factoryC\n";
            c += "{\n";
            c += "public:\n";
            c += "\t// Constructor\n";
            c += "\tfactoryC();\n";
            c += "\t// Destructor\n";
            c += "\t~factoryC();\n";
            c += "\n";
            c += "\t// Create a product\n";
            c += "\tIProduct *createProduct(long whichProduct);\n";
            c += "\n";
            c += "\t// Add a creator to the supported list\n";
            c += "\tvoid addCreator(ICreator *crea);\n";
            c += "\n";
            c += "private:\n";
            c += "\tsCreatorRec *mlist;\t\t// List of creators\n";
            c += "};\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            c += "\n";
            c += "#include <stdio.h>\n";
            c += "#include <stdlib.h>\n";
            c += "\n";
            c += "// File: factoryC.cpp\n";
            c += d;
            c += "\n";
            c += "#include \"factoryC.h\"\n";
            c += "\n";
            c += "// Creators to add to the factory\n";
            c += "#include \"creatorOne.h\"\n";
            c += "#include \"creatorTwo.h\"\n";
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\n";
            c += "// Constructor\n";
            c += "factoryC::factoryC()\n";
            c += "{\n";
            c += "\tICreator *crea = NULL;\n";
            c += "\n";
            c += "\tprintf(\"factoryC constructor called\\n\");\n";
            // mlist must be NULL before the first addCreator call, because addCreator links each
            // new node in front of whatever mlist already holds.
            c += "\tmlist = NULL;\t\t\t// Empty list so far\n";
            c += "\n";
            // The factory builds and registers both creators itself, so a caller can request
            // products as soon as the constructor returns.
            c += "\tcrea = new creatorOne();\n";
            c += "\tthis->addCreator(crea);\t// Add to list\n";
            c += "\n";
            c += "\tcrea = new creatorTwo();\n";
            c += "\tthis->addCreator(crea);\t// Add to list\n";
            c += "}\n";
            c += "\n";
            c += "// Destructor\n";
            c += "factoryC::~factoryC()\n";
            c += "{\n";
            c += "\tsCreatorRec\t*c;\n";
            c += "\n";
            c += "\tprintf(\"factoryC destructor called\\n\");\n";
            // The destructor removes nodes from the front one at a time: save the head, advance
            // mlist, delete the creator, then free the node. mlist is advanced before the free so
            // the rest of the list stays reachable.
            c += "\twhile (mlist != NULL)\n";
            c += "\t{\n";
            c += "\t\tc = mlist;\t\t\t\t// Get list item\n";
            c += "\t\tmlist = c->next;\t\t// Remove from list\n";
            c += "\t\tdelete c->creator;\t\t// Delete the creator\n";
            c += "\t\tfree(c);\t\t\t\t// Delete the record\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// Add a creator to the supported list\n";
            c += "void factoryC::addCreator(ICreator *crea)\n";
            c += "{\n";
            c += "\tsCreatorRec *c;\n";
            c += "\n";
            // The node comes from malloc and is released with free in the destructor. The creator
            // inside it was made with new and is released with delete. If malloc returns NULL, the
            // function returns and the creator is not linked in.
            c += "\tc = (sCreatorRec *)malloc(sizeof(sCreatorRec));\t// Allocate record\n";
            c += "\tif (c == NULL)\n";
            c += "\t\treturn;\t\t\t\t\t// Safety check\n";
            c += "\tc->creator = crea;\t\t// Creator\n";
            // Insertion is at the head, so the creator added last is asked first. After the
            // constructor the C++ order is creatorTwo, then creatorOne. A Prod1 request asks
            // creatorTwo, gets NULL, moves to creatorOne, and gets a cProductOne.
            c += "\tc->next = mlist;\t\t\t// Put at front of list\n";
            c += "\tmlist = c;\t\t\t\t// Assign to list start\n";
            c += "}\n";
            c += "\n";
            c += "// Create a product\n";
            c += "IProduct *factoryC::createProduct(long whichProduct)\n";
            c += "{\n";
            c += "\tIProduct *product = NULL;\t\t// None so far\n";
            c += "\tsCreatorRec\t*c;\n";
            c += "\n";
            // The walk stops at the first non-NULL product. If no creator matches, the loop runs
            // off the end with product still NULL, and that NULL is returned.
            c += "\tc = mlist;\t\t\t\t\t// Start of list\n";
            c += "\twhile (c != NULL)\n";
            c += "\t{\n";
            c += "\t\tproduct = c->creator->createProduct(whichProduct);\t// See if can get a product\n";
            c += "\t\tif (product != NULL)\n";
            c += "\t\t\tbreak;\t\t\t\t\t\t// Got it, exit loop\n";
            c += "\t\tc = c->next;\t\t\t\t\t// next in the list\n";
            c += "\t}\n";
            c += "\n";
            c += "\treturn product;\n";
            c += "}\n";
            c += "\n";
            c += "} // namespace Patterns\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCpp(c, 0);

            // The C# factory keeps creators in an ArrayList, and Add appends, so creatorOne stays
            // at index 0 and is asked first; this is the reverse of the C++ order. With Prod1 the
            // loop stops at index 0, which is why the results page shows no
            // creatorTwo.createProduct line.
            c  = "\n";
            c += "using System;\n";
            c += "using System.Collections;\n";
            c += "\n";
            c += "// File: factoryC.cs\n";
            c += d;
            c += "\n";
            c += "namespace Patterns\n";
            c += "{\n";
            c += "\t// Add in all supported products here\n";
            c += "\tpublic enum productCType : int\n";
            c += "\t{\n";
            c += "\t\tProd1 = 1,\n";
            c += "\t\tProd2,\n";
            c += "\t\tProd3\n";
            c += "\t}\n";
            c += "\n";
            c += "\tpublic class factoryC\n";
            c += "\t{\n";
            c += "\t\tpublic factoryC()\n";
            c += "\t\t{\n";
            c += "\t\t\tICreator crea = null;\n";
            c += "\n";
            c += "\t\t\tConsole.WriteLine(\"factoryC constructor called\");\n";
            // The constructor creates mlist before the first addCreator call. The field
            // declaration at the end of the class has no initializer, so this assignment has to
            // come first.
            c += "\t\t\tmlist = new ArrayList();\t\t// Empty list so far\n";
            c += "\t\t\t// List of creators\n";
            c += "\n";
            c += "\t\t\tcrea = new creatorOne();\n";
            c += "\t\t\tthis.addCreator(crea);\t\t// Add to list\n";
            c += "\n";
            c += "\t\t\tcrea = new creatorTwo();\n";
            c += "\t\t\tthis.addCreator(crea);\t\t// Add to list\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Add a creator to the supported list\n";
            c += "\t\tpublic void addCreator(ICreator crea)\n";
            c += "\t\t{\n";
            c += "\t\t\tConsole.WriteLine(\"factoryC.addCreator called\");\n";
            c += "\t\t\tmlist.Add(crea);\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\t// Create a product\n";
            c += "\t\tpublic IProduct createProduct(productCType whichProduct)\n";
            c += "\t\t{\n";
            c += "\t\t\tIProduct product = null;\t\t// None so far\n";
            c += "\t\t\tICreator creator = null;\n";
            c += "\t\t\tint i;\n";
            c += "\n";
            c += "\t\t\tConsole.WriteLine(\"factoryC.createProduct called\");\n";
            // Each item is cast back to ICreator because ArrayList stores plain object references.
            c += "\t\t\tfor (i = 0; i < mlist.Count; i++)\n";
            c += "\t\t\t{\n";
            c += "\t\t\t\tcreator = (ICreator)mlist[i];\n";
            c += "\t\t\t\tproduct = creator.createProduct(whichProduct);\t// See if can get a product\n";
            c += "\t\t\t\tif (product != null)\n";
            c += "\t\t\t\t\tbreak;\t\t\t\t// Got it, exit loop\n";
            c += "\t\t\t}\n";
            c += "\t\t\treturn product;\n";
            c += "\t\t}\n";
            c += "\n";
            c += "\t\tprivate ArrayList\tmlist;\t\t// List of creators\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();


			// ====================== How Methods Are Used =====================================

            CreateExplainPage();

            // This page and the next carry no full listing. They repeat only the signatures and
            // the search loop already present in the factory sources above.
            AddDescr1("We can add a new creator to the factory with the 'addCreator' call.\n\n");
            AddDescr1("This will add a new creator to the list of creators that the factory will ");
            AddDescr1("go through when it is asked to create a product.");

            AddCodeCpp("// Add a creator to the supported list");
            AddCodeCpp("void addCreator(ICreator *crea);");
            AddCodeCpp("// Create a product");
            AddCodeCpp("IProduct *createProduct(long whichProduct);");

            AddCodeCSharp("// Add a creator to the supported list");
            AddCodeCSharp("public void addCreator(ICreator crea) ...");
            AddCodeCSharp("// Create a product");
            AddCodeCSharp("public IProduct createProduct(productCType whichProduct) ...");

            DoneExplainPage();

            CreateExplainPage();

            c  = "The 'createProduct' method in the factory will walk through all the ";
            c += "creators until it finds one that handles the requested product type and ";
            c += "returns an object.";
            AddDescr1(c);

            // This loop is a hand-copied excerpt of the factory listing, with tighter spacing. A
            // change to the loop in the listing has to be repeated here to keep the two in step.
            AddCodeCpp("while (c != NULL)");
            AddCodeCpp("{");
            AddCodeCpp("   product = c->creator->createProduct(whichProduct); // See if can get a product");
            AddCodeCpp("   if (product != NULL)");
            AddCodeCpp("      break;     // Got it, exit loop");
            AddCodeCpp("   c = c->next;  // next in the list");
            AddCodeCpp("}");

            // The C# excerpt moves the 'See if can get a product' note onto its own line, where
            // the listing keeps it at the end of the call.
            AddCodeCSharp("for (i=0; i < mlist.Count; i++)");
            AddCodeCSharp("{");
            AddCodeCSharp("   creator = (ICreator)mlist[i];");
            AddCodeCSharp("   // See if can get a product");
            AddCodeCSharp("   product = creator.createProduct(whichProduct);");
            AddCodeCSharp("   if (product != null)");
            AddCodeCSharp("      break;     // Got it, exit loop");
            AddCodeCSharp("}");

            DoneExplainPage();


			// ====================== What Was Done =====================================

            CreateExplainPage();

            // Summary page: a description only, with no snippets or sources.
            AddDescr1("Simple factory w/Creators\n\n");
            AddDescr1("In this variation of the 'factory' pattern, the factory uses 'creators' to ");
            AddDescr1("create the 'product'.\n\n");
            AddDescr1("Factory - Centralized object creation");

            DoneExplainPage();


			// ====================== What To Do Next - make test file =====================================

            CreateExplainPage();

            // The short snippets on this page are placeholders. The full programs below create the
            // factory, request Prod1 and call printMessage on the result.
            c  = "* Now we create a small test fragment so we can walk through the ";
            c += "pattern to see how it works.\n";
            c += "\n";
            AddDescr1(c);

            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            c  = "\n";
            c += "#include <stdio.h>\n";
            c += "#include <tchar.h>\n";
            c += "\n";
            c += "#include \"factoryC.h\"\n";
            c += "#include \"IProduct.h\"\n";
            c += "\n";
            c += "using namespace Patterns;\n";
            c += "\n";
            c += "int _tmain(int argc, _TCHAR* argv[])\n";
            c += "{\n";
            c += "\tfactoryC *factory = NULL;\n";
            c += "\n";
            c += "\t// Create the factory, so we can get our products\n";
            c += "\tfactory = new factoryC();\n";
            c += "\n";
            c += "\tIProduct *product = NULL;\n";
            c += "\n";
            c += "\t// Create a product\n";
            // Prod1 is handled by creatorOne, so the pointer returned here is a cProductOne by the
            // time printMessage is called on it.
            c += "\tproduct = factory->createProduct(Prod1);\n";
            c += "\n";
            c += "\t// Print our message\n";
            c += "\tproduct->printMessage(\"asked for productCType.Prod1\");\n";
            c += "\n";
            c += "\t// Wait for user to signal they are done\n";
            c += "\tprintf(\"\\nPress an key to quit...\");\n";
            c += "\tgetchar();\n";
            c += "\treturn 0;\n";
            c += "}\n";
            c += "\n";
            AddSrcCpp(c, 0);

            c  = "\n";
            c += "using System;\n";
            c += "using System.Collections.Generic;\n";
            c += "using System.Linq;\n";
            c += "using System.Text;\n";
            c += "\n";
            c += "using Patterns;\n";
            c += "\n";
            // The C# test program sits in its own namespace and reaches the sample types through
            // 'using Patterns'.
            c += "namespace App_Factory_Creator\n";
            c += "{\n";
            c += "\tclass Program\n";
            c += "\t{\n";
            c += "\t\tstatic void Main(string[] args)\n";
            c += "\t\t{\n";
            c += "\t\t\tfactoryC factory = null;\n";
            c += "\n";
            c += "\t\t\t// Create the factory, so we can get our products\n";
            c += "\t\t\tfactory = new factoryC();\n";
            c += "\n";
            c += "\t\t\tIProduct product = null;\n";
            c += "\n";
            c += "\t\t\t// Create a product\n";
            c += "\t\t\tproduct = factory.createProduct(productCType.Prod1);\n";
            c += "\n";
            c += "\t\t\t// Print our message\n";
            // This message text is what the results page lists right after 'Printed from
            // cProductOne'.
            c += "\t\t\tproduct.printMessage(\"asked for productCType.Prod1\");\n";
            c += "\n";
            c += "\t\t\t// Wait for user to signal they are done\n";
            c += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            c += "\t\t\tConsole.ReadKey();\n";
            c += "\t\t}\n";
            c += "\t}\n";
            c += "}\n";
            c += "\n";
            c += "// ==========================================\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();
        }

        //
        // MakeWatchPages
        // Make the needed steps to step through a build of this class
        //
        private void MakeWatchPages()
        {
            // The watch counter is zeroed before the first work page, in the same way
            // MakeExplainPages zeroes its own counter.
            _iNumWatchSteps = 0;

            string c;

            // Work pages use CreateWorkPage and DoneWorkPage instead of the explain pair, and
            // carry only descriptions and short snippets, with no full sources.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
            AddDescr1("First create a 'factoryC' object.\n\n");
            AddDescr1("This is the callers interface to the factory, and indirectly to the ");
            AddDescr1("creators that make the final objects.");

            // The leading '...' stands for the program text that comes before this fragment.
            AddCodeCpp("...");
            AddCodeCpp("factoryC   *myFactory = 0;");
            AddCodeCpp("   ");
            AddCodeCpp("// Create the factory, so we can get our products");
            AddCodeCpp("myFactory = new factoryC();");

            AddCodeCSharp("factoryC   factory = null;");
            AddCodeCSharp("   ");
            AddCodeCSharp("// Create the factory, so we can get our products");
            AddCodeCSharp("factory = new factoryC();");

            DoneWorkPage();

            CreateWorkPage();
            // Step 2 requests Prod1, the one kind that the first creator in the C# list answers.
            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("Now we can ask the factory for a product.");

            AddCodeCpp("IProduct *product = 0;");
            AddCodeCpp("   ");
            AddCodeCpp("// Create a product");
            AddCodeCpp("product = myFactory->createProduct(Prod1);");

            AddCodeCSharp("IProduct product = null;");
            AddCodeCSharp("   ");
            AddCodeCSharp("// Create a product");
            AddCodeCSharp("product = factory.createProduct(productCType.Prod1);");

            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("Call a method in the product.");

            AddCodeCpp("// Print our message");
            // The quoted message in these step-3 snippets is shorter than the one in the test
            // programs. The results page quotes the test programs' text.
            AddCodeCpp("product->printMessage(\"asked for 'Prod1'\");");

            AddCodeCSharp("// Print our message");
            AddCodeCSharp("product.printMessage(\"asked for 'productCType.Prod1'\");");

            DoneWorkPage();


			// =============================================

            CreateWorkPage();

            // The results text lists the C# program's console output in order: the factory and
            // both creators being built and registered, then one pass through the factory that
            // stops at creatorOne, then the product's two lines. Lines such as
            // 'factoryC.addCreator called' come only from the C# listings, so this is the C# run.
            c  = "WATCHING IT WORK - results\n";
            c += "\n";
            c += "factoryC constructor called\n";
            c += "creatorOne constructor called\n";
            c += "factoryC.addCreator called\n";
            c += "creatorTwo constructor called\n";
            c += "factoryC.addCreator called\n";
            c += "factoryC.createProduct called\n";
            c += "creatorOne.createProduct called\n";
            c += "Printed from creatorOne\n";
            c += "cProductOne constructor called\n";
            c += "Printed from cProductOne\n";
            c += "asked for productCType.Prod1\n";
            c += "\n";
            c += "Press an key to quit...\n";
            c += "\n";

            // The whole results block is passed to AddDescr1 as one string, so its "\n" characters
            // are the only line breaks between the output lines.
            AddDescr1(c);

            DoneWorkPage();
        }
    }  
}
