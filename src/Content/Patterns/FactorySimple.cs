/*
 * Builds the teaching content for the simple factory pattern. The constructor fills the inherited
 * header, tooltip, title, summary and explanation fields and picks the picture, then builds two
 * sequences of pages. MakeExplainPages makes seven explanation pages. Each page opens with
 * CreateExplainPage, closes with DoneExplainPage, and holds prose, short C++ and C# excerpts, and
 * full C++ and C# sample sources kept as strings. MakeWatchPages then makes four work pages that
 * step through the sample program and end with its expected console output. Both builders reset
 * their own step counters first, and the constructor reads those counters only after both have
 * run, to set the total step count.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Lesson for the simple factory, built on PatternBase. It declares no fields of its own. All
    /// its content goes into the text fields, counters and page-building calls it gets from the
    /// base class, and all of it is set up in the constructor.
    /// </summary>
    class FactorySimple : PatternBase
    {
        /// <summary>
        /// Order matters here: the text fields are set first, then the explanation pages, then the
        /// watch pages, and only then the step total, which reads the counters the two builders
        /// leave behind.
        /// </summary>
        public FactorySimple()
            : base()
        {
            // _Header and _ToolTip are the short labels for this lesson; the tooltip puts a
            // 'Pattern:' prefix in front of the same one-line summary that _what holds, so keep
            // the two wordings in step when editing either.
            _Header = "Factory";
            _ToolTip = "Pattern: Factory - Centralized object creation.";

            // _title, _what and _phrase give the lesson name, a one-line summary and a short
            // slogan; none of them carries a newline.
            _title = "Factory";
            _what = "Factory - Centralized object creation.";
            _phrase = "One place to create new objects.";
            // _why is built by appending pieces. A piece that is only '\n' after a piece ending in
            // '\n' leaves a blank line between paragraphs. A piece ending in a space runs on into
            // the next, so 'By having just one place...' and 'for adding in new classes very
            // easy.' join into one sentence.
            _why =    "This is a object factory that creates the selected class type.\n";
            _why +=   "\n";
            _why +=   "By having just one place where new objects are created, we make a place ";
            _why +=   "for adding in new classes very easy.\n";
            _why +=   "\n";
            _why +=   "Any changes will be just to the factory. We will add a new selector for the ";
            _why +=   "new class and change the creation method in the Factory.\n";
            _why +=   "\n";
            // This piece has no trailing newline, so the single '\n' after it only starts a new
            // line before the paint-program example, without the blank line that separates the
            // earlier paragraphs.
            _why +=   "After that, we have added a new 'product' to the factory.";
            _why +=   "\n";
            _why +=   "A paint program could have a palette of tools. We could use a factory for creation ";
            _why +=   "of these tool objects.";

            // Picture to use
            _Picture = PatternExpert.Properties.Resources.Factory;

            // Builds the seven explanation pages; this call sets _iNumExplainSteps to zero before
            // it adds any page.
            MakeExplainPages();
            // Builds the four watch pages after the explanation pages; this call sets
            // _iNumWatchSteps to zero in the same way.
            MakeWatchPages();

            // The step total is the two counters plus a fixed 2. It is computed after both
            // builders have run, so it reflects whatever values they leave in the counters;
            // computing it earlier would read the counters before the pages were made.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        // Make up the explanation pages
        private void MakeExplainPages()
        {
            // cText is a scratch buffer. Each description or listing is built in it, handed to one
            // Add call, and then started afresh with a plain '=' assignment, so no text leaks from
            // one page into the next.
            String cText;
            // Discards any earlier value, so the explanation count rests only on the pages built
            // in this call.
            _iNumExplainSteps = 0;

            // First explanation page: the IProduct interface. A page runs from CreateExplainPage
            // to DoneExplainPage, and the Add calls placed between those two calls belong to that
            // page.
            CreateExplainPage();

            // Names the interface this page is about before its description and code are given.
            AddInterface("IProduct");

            // Page description. Pieces ending in a space flow into the next piece, and '\n' pieces
            // break the line or leave a blank one.
            cText = "First we create an interface, 'IProduct', that will be what we ";
            cText += "are building.\n";
            cText += "\n";
            cText += "We will use this interface to create different product classes ";
            cText += "that we want the factory to provide for us on demand.\n";
            AddDescr1(cText);

            // Short C++ excerpt, one line per call, showing only the head of the class; the
            // complete header and source are given further down through AddSrcCpp.
            AddCodeCpp("class IProduct");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  IProduct(void);");
            AddCodeCpp("  ~IProduct(void);");
            AddCodeCpp("  virtual void printMessage(char *msg) = 0;");

            // Matching C# excerpt, also one line per call and shorter than the full C# listing
            // built below.
            AddCodeCSharp("public interface IProduct");
            AddCodeCSharp("{");
            AddCodeCSharp(" void printMessage(string msg);");

            // cDescriptionLine holds a block of '//' header lines shared by the generated files,
            // so the same header text appears in each file of a listing without being written out
            // twice.
            string cDescriptionLine;

            cDescriptionLine =  "// Pattern: Factory - Product\n";
            cDescriptionLine += "// Object: IProduct\n";
            cDescriptionLine += "// Purpose: This is the interface that all products are \n";
            cDescriptionLine += "//    derived from\n";
            cDescriptionLine += "// Relationships: Base, so none.\n";
            cDescriptionLine += "// Methods:\n";
            cDescriptionLine += "//     printMessage - Example routine that all derived classes\n";
            cDescriptionLine += "//        will support.\n";

            // Full C++ listing for the interface, built as one string holding IProduct.h followed
            // by IProduct.cpp; the shared header block is inserted into both files.
            cText = "\n";
            cText += "#pragma once\n";
            cText += "// File: IProduct.h\n";
            cText += cDescriptionLine;
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "class IProduct\n";
            cText += "{\n";
            cText += "public:\n";
            cText += "\t// Constructor\n";
            cText += "\tIProduct(void);\n";
            cText += "\t// Destructor\n";
            cText += "\t~IProduct(void);\n";
            cText += "\n";
            cText += "\t// Test routine\n";
            cText += "\tvirtual void printMessage(char *msg) = 0;\n";
            cText += "};\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            // Ruled comment line that marks where one generated file ends and the next begins;
            // every listing in this class uses the same marker.
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#include <stdio.h>\n";
            cText += "\n";
            cText += "// File: IProduct.cpp\n";
            cText += cDescriptionLine;
            cText += "\n";
            cText += "#include \"IProduct.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "// Constructor\n";
            cText += "IProduct::IProduct(void)\n";
            cText += "{\n";
            // The doubled backslash puts a literal backslash and 'n' into the listing, so the
            // printf shown to the reader keeps its own escape; a single backslash here would break
            // the line inside the printed string.
            cText += "\tprintf(\"IProduct constructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Destructor\n";
            cText += "IProduct::~IProduct(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"IProduct destructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            // Hands the whole C++ text for this page over in one call.
            AddSrcCpp(cText);

            // C# listing for IProduct. It reuses the same header block, so the C# file and the two
            // C++ files carry identical descriptive comments; real tab characters indent the
            // generated code.
            cText = "\n";
            cText += "\n";
            cText += "using System;\n";
            cText += "\n";
            cText += "// File: IProduct.cs\n";
            cText += cDescriptionLine;
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "\tpublic interface IProduct\n";
            cText += "\t{\n";
            cText += "\t\t// Test routine\n";
            cText += "\t\tvoid printMessage(string msg);\n";
            cText += "\t}\n";
            cText += "\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            AddSrcCSharp(cText);

            // Closes the interface page; the next call opens the page for the three product
            // classes.
            DoneExplainPage();
            CreateExplainPage();

            // Three classes are named on this page, one for each product type the factory will be
            // able to make.
            AddClass("productOne");
            AddClass("productTwo");
            AddClass("productThree");

            cText = "We now use the 'IProduct' interface and create three different types ";
            cText += "of objects.\n";
            cText += "\n";
            cText += "You may have more in your application, doing 3 here will show that we ";
            cText += "can create different types of products based on the same interface.\n";
            AddDescr1(cText);

            // The excerpts show productOne only; productTwo and productThree have the same shape
            // and appear only in the full listings.
            AddCodeCpp("class productOne : IProduct");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  productOne(void);");
            AddCodeCpp("  ~productOne(void);");
            AddCodeCpp("  void printMessage(char *msg); // Test routine");
            AddCodeCpp("};");

            AddCodeCSharp("public class productOne : IProduct");
            AddCodeCSharp("{");
            AddCodeCSharp("public productOne() ...");
            AddCodeCSharp("public void printMessage(string msg) ...  // Test routine");
            AddCodeCSharp("};");

            // Replaces the IProduct header with the productOne one. It is used for productOne.h,
            // productOne.cpp and, further down, productOne.cs. productTwo and productThree have
            // their header lines written out inline instead.
            cDescriptionLine =  "// Pattern: Factory - Product\n";
            cDescriptionLine += "// Object: productOne\n";
            cDescriptionLine += "// Purpose: A product for the factory to produce, all products\n";
            cDescriptionLine += "//    use the product interface.\n";
            cDescriptionLine += "// Relationships: Uses the 'IProduct' interface.\n";
            cDescriptionLine += "// Methods:\n";
            cDescriptionLine += "//     printMessage - Example routine that all derived classes\n";
            cDescriptionLine += "//        will support.\n";
            // One string holds all six C++ files for the three products, each .h followed by its
            // .cpp, with the ruled marker between files.
            cText = "\n";
            cText += "#pragma once\n";
            cText += "// File: productOne.h\n";
            cText += cDescriptionLine;
            cText += "\n";
            // Each product header includes IProduct.h so that its class can derive from the
            // interface.
            cText += "#include \"IProduct.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "class productOne : public IProduct\n";
            cText += "{\n";
            cText += "public:\n";
            cText += "\t// Constructor\n";
            cText += "\tproductOne(void);\n";
            cText += "\t// Destructor\n";
            cText += "\t~productOne(void);\n";
            cText += "\n";
            cText += "\t// Support IProduct interface\n";
            cText += "\tvoid printMessage(char *msg);\n";
            cText += "};\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#include <stdio.h>\n";
            cText += "\n";
            cText += "// File: productOne.cpp\n";
            cText += cDescriptionLine;
            cText += "\n";
            cText += "#include \"productOne.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "// Constructor\n";
            cText += "productOne::productOne(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productOne constructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Destructor\n";
            cText += "productOne::~productOne(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productOne destructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Test routine\n";
            // Each product's printMessage prints a line naming its class, then the message, then a
            // newline; only the class name differs between the three products.
            cText += "void productOne::printMessage(char *msg)\n";
            cText += "{\n";
            cText += "\tprintf(\"Printed from productOne\\n\");\n";
            cText += "\tprintf(msg);\n";
            cText += "\tprintf(\"\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            // The productTwo files start here; their header comments are written directly into the
            // text rather than taken from cDescriptionLine.
            cText += "#pragma once\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productTwo.h\n";
            cText += "// Object: productTwo\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "#include \"IProduct.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "class productTwo : public IProduct\n";
            cText += "{\n";
            cText += "public:\n";
            cText += "\t// Constructor\n";
            cText += "\tproductTwo(void);\n";
            cText += "\t// Destructor\n";
            cText += "\t~productTwo(void);\n";
            cText += "\n";
            cText += "\t// Support IProduct interface\n";
            cText += "\tvoid printMessage(char *msg);\n";
            cText += "};\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#include <stdio.h>\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productTwo.cpp\n";
            cText += "// Object: productTwo\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "#include \"productTwo.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "// Constructor\n";
            cText += "productTwo::productTwo(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productTwo constructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Destructor\n";
            cText += "productTwo::~productTwo(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productTwo destructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Support IProduct interface\n";
            cText += "void productTwo::printMessage(char *msg)\n";
            cText += "{\n";
            cText += "\tprintf(\"Printed from productTwo\\n\");\n";
            cText += "\tprintf(msg);\n";
            cText += "\tprintf(\"\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#pragma once\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productThree.h\n";
            cText += "// Object: productThree\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "#include \"IProduct.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "class productThree : public IProduct\n";
            cText += "{\n";
            cText += "public:\n";
            cText += "\t// Constructor\n";
            cText += "\tproductThree(void);\n";
            cText += "\t// Destructor\n";
            cText += "\t~productThree(void);\n";
            cText += "\n";
            cText += "\t// Support IProduct interface\n";
            cText += "\tvoid printMessage(char *msg);\n";
            cText += "};\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#include <stdio.h>\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productThree.cpp\n";
            cText += "// Object: productThree\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "#include \"productThree.h\"\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "// Constructor\n";
            cText += "productThree::productThree(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productThree constructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Destructor\n";
            cText += "productThree::~productThree(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"productThree destructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Support IProduct interface\n";
            cText += "void productThree::printMessage(char *msg)\n";
            cText += "{\n";
            cText += "\tprintf(\"Printed from productThree\\n\");\n";
            cText += "\tprintf(msg);\n";
            cText += "\tprintf(\"\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            // Sends the C++ text for all three products in one call.
            AddSrcCpp(cText);

            // C# listing for the three products, again one string with the ruled marker between
            // files. Each constructor writes a line when it runs, and printMessage writes two
            // lines: one saying it was called and one quoting the message.
            cText = "\n";
            cText += "using System;\n";
            cText += "\n";
            cText += "// File: productOne.cs\n";
            // cDescriptionLine still holds the productOne header assigned above for the C++ files.
            // Nothing reassigns it between the two uses, so productOne.cs gets the same header as
            // productOne.h and productOne.cpp.
            cText += cDescriptionLine;
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "\tpublic class productOne : IProduct\n";
            cText += "\t{\n";
            cText += "\t\tpublic productOne()\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productOne constructor called\");\n";
            cText += "\t\t}\n";
            cText += "\n";
            cText += "\t\t// Interface routine from IProduct\n";
            cText += "\t\tpublic void printMessage(string msg)\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productOne.printMessage called\");\n";
            // Wraps the message in single quotes. With the sample call this prints Printed from
            // productOne 'asked for productType.Prod1', which is the last output line on the
            // results page.
            cText += "\t\t\tConsole.WriteLine(\"Printed from productOne '\" + msg + \"'\");\n";
            cText += "\t\t}\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "using System;\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productTwo.cs\n";
            cText += "// Object: productTwo\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "\tpublic class productTwo : IProduct\n";
            cText += "\t{\n";
            cText += "\t\tpublic productTwo()\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productTwo constructor called\");\n";
            cText += "\t\t}\n";
            cText += "\n";
            cText += "\t\t// Interface routine from IProduct\n";
            cText += "\t\tpublic void printMessage(string msg)\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productTwo.printMessage called\");\n";
            cText += "\t\t\tConsole.WriteLine(\"Printed from productTwo '\" + msg + \"'\");\n";
            cText += "\t\t}\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "using System;\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: productThree.cs\n";
            cText += "// Object: productThree\n";
            cText += "// Purpose: A product for the factory to produce, all products\n";
            cText += "//    are derived from the product base class \n";
            cText += "// Relationships: Derived from the 'IProduct' base class.\n";
            cText += "// Methods:\n";
            cText += "//     printMessage - Example routine that all derived classes\n";
            cText += "//        will support.\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "\tpublic class productThree : IProduct\n";
            cText += "\t{\n";
            cText += "\t\tpublic productThree()\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productThree constructor called\");\n";
            cText += "\t\t}\n";
            cText += "\n";
            cText += "\t\t// Interface routine from IProduct\n";
            cText += "\t\tpublic void printMessage(string msg)\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"productThree.printMessage called\");\n";
            cText += "\t\t\tConsole.WriteLine(\"Printed from productThree '\" + msg + \"'\");\n";
            cText += "\t\t}\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            // Sends the C# text for all three products in one call.
            AddSrcCSharp(cText);

            // Closes the products page and opens the page for the factory class.
            DoneExplainPage();
            CreateExplainPage();

            // Only the factory class is named on this page.
            AddClass("factoryP");

            cText = "Now that we have something to produce, we create the factory class, ";
            cText += "'factoryP'.\n";
            cText += "\n";
            cText += "This is going to be an extendable factory class, we can easily add more ";
            cText += "classes that it is capable of producing.\n";
            AddDescr1(cText);

            // C++ excerpt of the factory class head; createProduct and the enum are shown on the
            // following pages.
            AddCodeCpp("class factoryP");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  factoryP(void);");
            AddCodeCpp("  ~factoryP(void);");

            AddCodeCSharp("public class factoryP");
            AddCodeCSharp("{");

            // C++ listing for the factory. The header holds the productType enum and the class.
            // The .cpp includes all three product headers so that createProduct can construct
            // them.
            cText = "\n";
            cText += "#pragma once\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: IFactoryP.h\n";
            cText += "// Object: IFactoryP\n";
            cText += "// Purpose: Factory that directly produces all products.\n";
            cText += "// Relationships: Base, so none.  Include 'IProduct' base\n";
            cText += "//   class since we produce them.\n";
            cText += "// Methods:\n";
            cText += "//     createProduct - Create and return the product asked for\n";
            cText += "\n";
            cText += "#include \"IProduct.h\"\t\t// Product base class\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "// Add in all supported products here\n";
            // The enum starts at 1, so Prod1, Prod2 and Prod3 are 1, 2 and 3; zero or any other
            // value matches none of them.
            cText += "enum productType{\n";
            cText += "\tProd1 = 1,\n";
            cText += "\tProd2,\n";
            cText += "\tProd3\n";
            cText += "\t};\n";
            cText += "\n";
            cText += "\n";
            cText += "class factoryP\n";
            cText += "{\n";
            cText += "public:\n";
            cText += "\t// Constructor\n";
            cText += "\tfactoryP(void);\n";
            cText += "\t// Destructor\n";
            cText += "\t~factoryP(void);\n";
            cText += "\n";
            cText += "\t// Create a product\n";
            // createProduct returns a pointer to the interface, so callers work through IProduct
            // and never need to name a concrete product class.
            cText += "\tIProduct *createProduct(productType which);\n";
            cText += "};\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            cText += "\n";
            cText += "#include <stdio.h>\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: factoryP.cpp\n";
            cText += "// Object: factoryP\n";
            cText += "// Purpose: Factory that directly produces all products.\n";
            cText += "// Relationships: Base, so none.  Include 'IProduct' base\n";
            cText += "//   class since we produce them.\n";
            cText += "// Methods:\n";
            cText += "//     createProduct - Create and return the product asked for\n";
            cText += "\n";
            cText += "#include \"factoryP.h\"\n";
            cText += "\n";
            // Only factoryP.cpp includes the concrete product headers; code that includes
            // factoryP.h sees just IProduct and the enum.
            cText += "// Add in all supported products here\n";
            cText += "#include \"productOne.h\" // Subclassed Product 1\n";
            cText += "#include \"productTwo.h\" // Subclassed Product 2\n";
            cText += "#include \"productThree.h\" // Subclassed Product 3\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\n";
            cText += "// Constructor\n";
            cText += "factoryP::factoryP(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"factoryP constructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Destructor\n";
            cText += "factoryP::~factoryP(void)\n";
            cText += "{\n";
            cText += "\tprintf(\"factoryP destructor called\\n\");\n";
            cText += "}\n";
            cText += "\n";
            cText += "// Create a product from the ones that we handle\n";
            cText += "IProduct *factoryP::createProduct(productType which)\n";
            cText += "{\n";
            cText += "\tprintf(\"factoryP createProduct called\\n\");\n";
            // The switch maps each enum value to one newly allocated object returned as IProduct*.
            // For example, Prod2 (value 2) gives a new productTwo, and the caller holds the only
            // pointer to it.
            cText += "\tswitch (which)\t\t// Select the product type\n";
            cText += "\t{\n";
            cText += "\tcase Prod1:\n";
            cText += "\t\treturn (IProduct *)(new productOne());\n";
            cText += "\tcase Prod2:\n";
            cText += "\t\treturn (IProduct *)(new productTwo());\n";
            cText += "\tcase Prod3:\n";
            cText += "\t\treturn (IProduct *)(new productThree());\n";
            // Any value outside 1 to 3 reaches default and returns NULL, so the caller gets no
            // object for a type the factory does not know.
            cText += "\tdefault:\n";
            cText += "\t\treturn NULL;\t// Not a product we make\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "} // namespace Patterns\n";
            cText += "\n";
            cText += "// ==========================================\n";
            // Sends the factory's C++ text in one call.
            AddSrcCpp(cText);

            // C# version of the factory: the same enum, written with an explicit int base, and the
            // same switch, returning null for unknown values.
            cText = "\n";
            cText += "using System;\n";
            cText += "\n";
            cText += "// Pattern: Factory - Product\n";
            cText += "// File: factoryP.cs\n";
            cText += "// Object: factoryP\n";
            cText += "// Purpose: Factory that directly produces all products.\n";
            cText += "// Relationships: Base, so none.  Include 'IProduct' base\n";
            cText += "//   class since we produce them.\n";
            cText += "// Methods:\n";
            cText += "//     createProduct - Create and return the product asked for\n";
            cText += "\n";
            cText += "namespace Patterns\n";
            cText += "{\n";
            cText += "\t// Add in all supported products here\n";
            cText += "\tpublic enum productType : int\n";
            cText += "\t{\n";
            cText += "\t\tProd1 = 1,\n";
            cText += "\t\tProd2,\n";
            cText += "\t\tProd3\n";
            cText += "\t}\n";
            cText += "\n";
            cText += "\tpublic class factoryP\n";
            cText += "\t{\n";
            cText += "\t\tpublic factoryP()\n";
            cText += "\t\t{\n";
            cText += "\t\t\tConsole.WriteLine(\"factoryP constructor called\");\n";
            cText += "\t\t}\n";
            cText += "\n";
            cText += "\t\t// Create a product\n";
            cText += "\t\tpublic IProduct createProduct(productType which)\n";
            cText += "\t\t{\n";
            // which.ToString() gives the enum member name, so Prod1 is logged as 'Prod1' rather
            // than 1, which is why the results page reads createProduct called with 'Prod1'. A
            // value that is not a member, such as 7, would print as '7' and then reach the default
            // case.
            cText += "\t\t\tConsole.WriteLine(\"factoryP.createProduct called with '\"\n";
            cText += "\t\t\t\t+ which.ToString() + \"'\");\n";
            cText += "\t\t\tswitch (which) // Select the product type\n";
            cText += "\t\t\t{\n";
            cText += "\t\t\t\tcase productType.Prod1:\n";
            cText += "\t\t\t\t\treturn new productOne();\n";
            cText += "\t\t\t\tcase productType.Prod2:\n";
            cText += "\t\t\t\t\treturn new productTwo();\n";
            cText += "\t\t\t\tcase productType.Prod3:\n";
            cText += "\t\t\t\t\treturn new productThree();\n";
            cText += "\t\t\t\tdefault:\n";
            cText += "\t\t\t\t\treturn null;\t// Not a product we make\n";
            cText += "\t\t\t}\n";
            cText += "\t\t}\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            // Sends the factory's C# text in one call.
            AddSrcCSharp(cText);

            // The next page repeats the enum and the createProduct signature to show where a new
            // product type is added; it has prose and excerpts but no full listing.
            DoneExplainPage();
            CreateExplainPage();

            // These three calls carry one paragraph. The first two pieces end in a space, so the
            // words stay apart when the pieces are placed one after another.
            AddDescr1("This is the extendable part of the factory. We simply add a new 'productType' for ");
            AddDescr1("a new class to produce. We then have to change the code in the createProduct to key off ");
            AddDescr1("of that selector to create the new class type and then return it.");

            // C++ excerpt of the enum as it appears in the full listing, followed by the
            // createProduct declaration.
            AddCodeCpp("// Add in all supported products here");
            AddCodeCpp("enum productType {");
            AddCodeCpp("   Prod1 = 1,");
            AddCodeCpp("   Prod2,");
            AddCodeCpp("   Prod3");
            AddCodeCpp("};");

            AddCodeCpp("IProduct *createProduct(productType which);  // Create a product");

            // The same two excerpts in C#, with the int base on the enum and the method body
            // elided.
            AddCodeCSharp("// Add in all supported products here");
            AddCodeCSharp("public enum productType : int {");
            AddCodeCSharp("   Prod1 = 1,");
            AddCodeCSharp("   Prod2,");
            AddCodeCSharp("   Prod3");
            AddCodeCSharp("}");

            AddCodeCSharp("public IProduct createProduct(productType which) ...  // Create a product");


            DoneExplainPage();
            // Page on the switch. The excerpts replace the Prod2 and Prod3 cases with '...' but
            // keep the default branch that returns null.
            CreateExplainPage();

            // The two newlines after the first sentence leave a blank line before the rest of the
            // paragraph.
            AddDescr1("This is the switch routine in the extendable part of the factory.\n\n");
            AddDescr1("You can see that it is very easy just to add in a new selector for ");
            AddDescr1("the creation and return of the new type of object.");

            AddCodeCpp("switch (which)   // Select the product type");
            AddCodeCpp("{");
            AddCodeCpp("   case Prod1:");
            AddCodeCpp("      return (IProduct *)(new productOne());");
            AddCodeCpp("...");
            AddCodeCpp("   default:");
            AddCodeCpp("      return NULL;   // Not a product we make");
            AddCodeCpp("}");

            AddCodeCSharp("switch (which)   // Select the product type");
            AddCodeCSharp("{");
            AddCodeCSharp("   case productType.Prod1:");
            AddCodeCSharp("      return new productOne();");
            AddCodeCSharp("...");
            AddCodeCSharp("   default:");
            AddCodeCSharp("      return null;   // Not a product we make");
            AddCodeCSharp("}");

            DoneExplainPage();
            // A summary page with prose only, no code excerpts or listings.
            CreateExplainPage();

            cText = "Factory.\n";
            cText += "\n";
            cText += "In this standard 'factory' pattern, the factory creates the 'IProduct' ";
            cText += "objects itself.\n";
            cText += "\n";
            cText += "Factory - Centralized object creation";
            AddDescr1(cText);

            DoneExplainPage();
            // Last explanation page: the test program that the watch pages step through.
            CreateExplainPage();

            cText = "* Now we create a small test fragment so we can walk through the ";
            cText += "pattern to see how it works.\n";
            cText += "\n";
            AddDescr1(cText);

            // The C++ excerpt is only braces around an ellipsis; the complete program is given in
            // the listing below.
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");

            // The C# excerpt shows the Main signature with its body elided.
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            // C++ test program. It creates the factory, asks for Prod1, prints a message through
            // the IProduct pointer, and then waits for a key.
            cText = "\n";
            cText += "#include <stdio.h>\n";
            cText += "#include <tchar.h>\n";
            cText += "\n";
            cText += "#include \"factoryP.h\"\n";
            cText += "#include \"IProduct.h\"\n";
            cText += "\n";
            cText += "using namespace Patterns;\n";
            cText += "\n";
            cText += "int _tmain(int argc, _TCHAR* argv[])\n";
            cText += "{\n";
            cText += "\tfactoryP *factory;\n";
            cText += "\n";
            cText += "\t// Create the factory so we can get our products\n";
            cText += "\tfactory = new factoryP();\n";
            cText += "\n";
            cText += "\tIProduct *myProduct = NULL;\n";
            cText += "\t// Get a specific type of product\n";
            // Prod1 is passed by its bare name because the C++ enum is unscoped.
            cText += "\tmyProduct = factory->createProduct(Prod1);\n";
            cText += "\n";
            cText += "\t// Print our test message\n";
            cText += "\tmyProduct->printMessage(\"asked for productType.Prod1\");\n";
            cText += "\n";
            cText += "\t// Wait for user to signal they are done\n";
            cText += "\tprintf(\"\\nPress an key to quit...\");\n";
            cText += "\tgetchar();\n";
            cText += "\treturn 0;\n";
            cText += "}\n";
            cText += "\n";
            AddSrcCpp(cText);

            // C# test program matching the C++ one; its console output is what the results page
            // lists line by line.
            cText = "\n";
            cText += "using System;\n";
            cText += "using System.Collections.Generic;\n";
            cText += "using System.Linq;\n";
            cText += "using System.Text;\n";
            cText += "\n";
            cText += "using Patterns;\n";
            cText += "\n";
            // The test program sits in its own namespace and reaches the pattern types through
            // 'using Patterns;'.
            cText += "namespace App_Factory\n";
            cText += "{\n";
            cText += "\tclass Program\n";
            cText += "\t{\n";
            cText += "\t\tstatic void Main(string[] args)\n";
            cText += "\t\t{\n";
            cText += "\t\t\tfactoryP factory = null;\n";
            cText += "\n";
            cText += "\t\t\t// Create the factory so we can get our products\n";
            cText += "\t\t\tfactory = new factoryP();\n";
            cText += "\n";
            cText += "\t\t\tIProduct myProduct = null;\n";
            cText += "\t\t\t// Get a specific type of product\n";
            // C# needs the qualified productType.Prod1 here; the message string passed below
            // spells it the same way in both languages.
            cText += "\t\t\tmyProduct = factory.createProduct(productType.Prod1);\n";
            cText += "\n";
            cText += "\t\t\t// Print our test message\n";
            cText += "\t\t\tmyProduct.printMessage(\"asked for productType.Prod1\");\n";
            cText += "\n";
            cText += "\t\t\t// Wait for user to signal they are done\n";
            cText += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            cText += "\t\t\tConsole.ReadKey();\n";
            cText += "\t\t}\n";
            cText += "\t}\n";
            cText += "}\n";
            cText += "\n";
            cText += "// ==========================================\n";
            AddSrcCSharp(cText);

            // Seventh DoneExplainPage; every CreateExplainPage in this method is matched by
            // exactly one of these.
            DoneExplainPage();
        }

        // Make up the watching work pages
        private void MakeWatchPages()
        {
            // cText is only used for the results page; the earlier watch pages pass their text
            // straight to AddDescr1.
            String cText;

            // Discards any earlier watch count before the work pages are built.
            _iNumWatchSteps = 0;

            // Watch page 1: creating the factory. The C++ snippets on these pages name the
            // variable myFactory and set pointers to 0, while the C# snippets use factory and
            // null.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - Checking the result.\n\n");

            AddDescr1("First create a 'factory' object.");
            AddDescr1("create the builder you want to use.");
            AddCodeCpp("...");
            AddCodeCpp("factoryP   *myFactory = 0;");
            AddCodeCpp("   ");
            AddCodeCpp("// Create the factory, so we can get our products");
            AddCodeCpp("myFactory = new factoryP();");

            AddCodeCSharp("factoryP factory = null;");
            AddCodeCSharp("   ");
            AddCodeCSharp("// Create the factory, so we can get our products");
            AddCodeCSharp("factory = new factoryP();");

            // Each work page is closed before the next one is opened, in the same pairing used for
            // the explanation pages.
            DoneWorkPage();
            CreateWorkPage();
            // Watch page 2: asking the factory for Prod1, which by the switch above yields a
            // productOne.
            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("Now we can ask the factory for a product.");
            AddCodeCpp("...");
            AddCodeCpp("IProduct   *myProduct = 0;");
            AddCodeCpp("   ");
            AddCodeCpp("// Create a product");
            AddCodeCpp("myProduct = myFactory->createProduct(Prod1);");

            AddCodeCSharp("IProduct   myProduct = null;");
            AddCodeCSharp("   ");
            AddCodeCSharp("// Create a product");
            AddCodeCSharp("myProduct = factory.createProduct(productType.Prod1);");

            DoneWorkPage();
            CreateWorkPage();
            // Watch page 3: calling printMessage on the returned product, with the same message
            // string as in the test program.
            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("Call a method in the product.");
            AddCodeCpp("...");
            AddCodeCpp("// Print our message");
            AddCodeCpp("myProduct->printMessage(\"asked for productType.Prod1\");");

            AddCodeCSharp("// Print our message");
            AddCodeCSharp("myProduct.printMessage(\"asked for productType.Prod1\");");
            AddCodeCpp("...");

            DoneWorkPage();

            // Last watch page: the expected console output, written out by hand as text.
            CreateWorkPage();

            // These lines follow the C# program: the factory constructor, the createProduct log
            // with the enum name, the productOne constructor, then the two printMessage lines. The
            // C++ program prints differently, since its createProduct line has no argument and the
            // IProduct constructor also prints. If a message in the C# listing changes, this text
            // must be changed to match.
            cText = "WATCHING IT WORK - results\n";
            cText += "\n";
            cText += "factoryP constructor called\n";
            cText += "factoryP.createProduct called with 'Prod1'\n";
            cText += "productOne constructor called\n";
            cText += "productOne.printMessage called\n";
            cText += "Printed from productOne 'asked for productType.Prod1'\n";
            cText += "\n";
            // Matches the prompt written by the C# Main.
            cText += "Press an key to quit...\n";
            cText += "\n";
            AddDescr1(cText);

            // Closes the fourth and last watch page.
            DoneWorkPage();
        }
    }
}
