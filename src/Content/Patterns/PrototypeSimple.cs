/*
 * Builds the teaching content for the Prototype pattern, a "smart copy" where each object clones
 * itself together with its current state. The constructor fills in the display text and picture,
 * then builds the explanation pages and the walkthrough ("watch") pages, and finally sums their
 * counts into the total step count. Each page is built the same way: open it, add description
 * text, add short C++ and C# snippets, optionally attach full sample sources as strings, then
 * close it. The sample sources are literal text for display and are never compiled or run by this
 * program.
 */
using System;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Pattern page for Prototype; all its content is supplied through the inherited fields and
    /// page-building helpers of PatternBase.
    /// </summary>
    class PrototypeSimple : PatternBase
    {
        /// <summary>
        /// Sets the text fields first and builds the pages second, so the step counts that the page
        /// builders leave behind are ready when the total is computed on the last line.
        /// </summary>
        public PrototypeSimple()
        {
            // _Header and _ToolTip are short labels, while the underscore-lowercase fields below
            // hold the longer explanation shown with the pattern.
            _Header = "Prototype";
            _ToolTip = "Pattern: Prototype - Smart copy.";

            _title = "Prototype";
            _what = "Prototype - Smart copy.";
            _phrase = "Standardize objects cloning themselves, cloning their current state also.";
            // Newlines inside the string are kept as they are, so each "\n\n" makes a blank line
            // between the lettered points and the paragraphs that follow.
            _why = "Additional classes can be added at any time without affecting a prototype class or the classes it calls:\n"
                + "\na) The creator class registers already created objects, with all those objects using a common interface that it knows about."
                + "\n\nb) When a new copy of an existing object is needed then the creator class will tell that object to 'clone' itself and return the pointer to that cloned object. It is up to the object itself to create the new one and to initialize that new one to the proper state."
                + "\n\nSay we have a design that allows the user to copy and paste new elements at will."
                + "\nIn order to have all changes, when we add a new element, isolated to a single location we use the 'prototype' pattern.  New elements are registered and then treated the same way as all the existing elements.";
            // The picture comes from the project's resources, so a resource named Prototype has to
            // exist or the project will not build.
            _Picture = Properties.Resources.Prototype;

            // Order matters: _NumOfSteps reads _iNumExplainSteps and _iNumWatchSteps, and both
            // values are reset to zero inside these two builders.
            MakeExplainPages();
            MakeWatchPages();
            // The total is the explain and watch counts plus two more steps. This class never adds
            // to those counts itself, so their values depend on the page helpers called during the
            // builders. For example, if each finished page counted as one step, the six explain
            // pages and five watch pages here would give 2 + 6 + 5 = 13.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Builds six explanation pages in order: prototypeA, prototypeB, shallow versus deep copy,
        /// prototypeCreator, a text-only summary, and the test program. Each page is wrapped in a
        /// CreateExplainPage / DoneExplainPage pair, so every content call belongs to the page most
        /// recently opened.
        /// </summary>
        private void MakeExplainPages()
        {
            // fileD is filled only on the prototypeCreator page, where it holds the C++ header
            // body that is spliced into the full source string.
            string fileD;
            string strExplainPage;

            // Cleared before any page is created, so calling the builder again starts the explain
            // count from zero rather than adding to the earlier result.
            _iNumExplainSteps = 0;

            //-----------------------------------
            CreateExplainPage();

            // Names the class this page introduces. The AddCode snippets that follow are short
            // excerpts, and the AddSrc calls attach the complete sample files.
            AddClass("prototypeA");
            strExplainPage = "First we create a class named 'prototypeA', this uses the ICloneable interface that is a standard part of C# and a base class we create for C++.\n"
                      + "\nWe also define a 'clone' method that is required to support the ICloneable interface.\n\n";
            AddDescr1(strExplainPage);

            // Each AddCodeCpp or AddCodeCSharp call adds one displayed line, so the snippet is
            // built line by line in the order the calls appear.
            AddCodeCpp("class prototypeA : public ICloneable {");
            AddCodeCpp("public:");
            AddCodeCpp("  prototypeA(void);");
            AddCodeCpp("  ~prototypeA(void);");
            AddCodeCpp("  // Call in every prototype class to make a copy of itself");
            AddCodeCpp("  ICloneable *clone(void);");

            AddCodeCSharp("public class prototypeA : ICloneable");
            AddCodeCSharp("{");
            AddCodeCSharp("  public prototypeA()");
            AddCodeCSharp("  {");
            AddCodeCSharp("  }");
            AddCodeCSharp("  public Object Clone()");
            AddCodeCSharp("  {");

            // txt3 is the banner comment for the C++ ICloneable base class and txt2 is the banner
            // for prototypeA. Each banner is inserted into both the header and the implementation
            // text so the two show the same description.
            string txt2;
            string txt3 =
"// Pattern: Prototype\n"
+ "// Object: ICloneable\n"
+ "// Purpose: Define the 'ICloneable' interface\n"
+ "// Relationships: Base, so none.\n"
+ "// Methods:\n"
+ "//     Clone - Call in every ICloneable derived class to make a copy of itself,\n"
+ "//          includes initializing the new object\n"
+ "//     GetType - For debugging, to see what class cloned itself.\n"
;

            txt2 =
"// Pattern: Prototype\n"
+ "// Object: prototypeA\n"
+ "// Purpose: One type of object that also has the\n"
+ "//    'ICloneable' functionality for cloning itself\n"
+ "// Relationships: Derived from the standard C# 'ICloneable' interface\n"
+ "//     to support the 'Clone' interface, ICloneable base class created\n"
+ "//     for C++\n"
+ "// Methods:\n"
+ "//     Clone - Call in every ICloneable derived class to make a copy of itself,\n"
+ "//          includes initializing the new object\n"
;

            // One string holds four C++ files in a row (ICloneable.h, ICloneable.cpp,
            // prototypeA.h, prototypeA.cpp), each starting with a "// File:" line and ending with
            // a "// ===" separator line. In this sample, prototypeA::clone returns a freshly
            // constructed object, because prototypeA has no state to copy.
            AddSrcCpp("\n"
+ "#pragma once\n"
+ "\n"
+ "// File: ICloneable.h\n"
+ txt3 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "class ICloneable\n"
+ "{\n"
+ "public:\n"
+ "\tICloneable(void);\n"
+ "\t~ICloneable(void);\n"
+ "\n"
+ "\t// Call in every prototype class to make a copy of itself, includes\n"
+ "\t// initializing the new object\n"
+ "\tvirtual ICloneable *clone(void) = 0;\n"
+ "\n"
+ "\t// For debugging, to see what class cloned itself.\n"
+ "\tvirtual void GetType(char *typeName) = 0;\n"
+ "};\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
+ "\n"
+ "#include <stdio.h>\n"
+ "#include \"ICloneable.h\"\n"
+ "\n"
+ "// File: ICloneable.cpp\n"
+ txt3 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "ICloneable::ICloneable(void)\n"
+ "{\n"
+ "\tprintf(\"ICloneable constructor called\\n\");\n"
+ "}\n"
+ "\n"
+ "ICloneable::~ICloneable(void)\n"
+ "{\n"
+ "\tprintf(\"ICloneable destructor called\\n\");\n"
+ "}\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"

+
"\n"
+ "#pragma once\n"
+ "\n"
+ "// File: prototypeA.h\n"
+ txt2 + "\n"
+ "#include \"ICloneable.h\"\n"
+ "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "class prototypeA : public ICloneable\n"
+ "{\n"
+ "public:\n"
+ "\tprototypeA(void);\n"
+ "\t~prototypeA(void);\n"
+ "\n"
+ "\t// Call in every prototype class to make a copy of itself, includes\n"
+ "\t// initializing the new object\n"
+ "\tICloneable *clone(void);\n"
+ "\n"
+ "\tvoid GetType(char *typeName);\n"
+ "};\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
+ "\n"
+ "#include <stdio.h>\n"
+ "#include <string.h>\n"
+ "#include \"prototypeA.h\"\n"
+ "\n"
+ "// File: prototypeA.cpp\n"
+ txt2 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "prototypeA::prototypeA(void)\n"
+ "{\n"
+ "\tprintf(\"prototypeA constructor called\\n\");\n"
+ "}\n"
+ "\n"
+ "prototypeA::~prototypeA(void)\n"
+ "{\n"
+ "\tprintf(\"prototypeA destructor called\\n\");\n"
+ "}\n"
+ "\n"
+ "// Call in every prototype class to make a copy of itself, includes\n"
+ "// initializing the new object\n"
+ "ICloneable *prototypeA::clone(void)\n"
+ "{\n"
+ "\tprototypeA *cloned = 0;\n"
+ "\n"
+ "\tprintf(\"prototypeA.clone called\\n\");\n"
+ "\tcloned = new prototypeA();\n"
+ "\n"
+ "\treturn (ICloneable *)cloned;\n"
+ "}\n"
+ "\n"
+ "void prototypeA::GetType(char *typeName)\n"
+ "{\n"
+ "\tprintf(\"prototypeA.GetType called\\n\");\n"
+ "\tstrcpy(typeName,\"prototypeA\");\n"
+ "}\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
, 0);

            // The C# sample clones with MemberwiseClone, which copies the fields without running
            // the constructor. That is why the results page shows "prototypeA constructor called"
            // only once, even though a clone is made later.
            AddSrcCSharp("\n"
+ "using System;\n"
+ "\n"
+ "// File: prototypeA.cs\n"
+ txt2 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\tpublic class prototypeA : ICloneable\n"
+ "\t{\n"
+ "\t\tpublic prototypeA()\n"
+ "\t\t{\n"
+ "\t\t\tConsole.WriteLine(\"prototypeA constructor called\");\n"
+ "\t\t}\n"
+ "\n"
+ "\t\tpublic Object Clone()\n"
+ "\t\t{\n"
+ "\t\t\tprototypeA cloned = null;\n"
+ "\t\t\tConsole.WriteLine(\"prototypeA.Clone called, doing MemberwiseClone clone\");\n"
+ "\t\t\tcloned = (prototypeA)this.MemberwiseClone();\n"
+ "\t\t\treturn cloned;\n"
+ "\t\t}\n"
+ "\t}\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
, 0);

            // Closes the prototypeA page; everything added since the matching CreateExplainPage
            // belongs to it.
            DoneExplainPage();




            //--------------------------------------------
            CreateExplainPage();

            // Second page: prototypeB, which has internal state and a deepClone method alongside
            // the standard clone.
            AddClass("prototypeB");
            strExplainPage =
"We now create another class that supports the 'ICloneable' interface.\n"
+ "\n"
+ "In addition to supporting the standard 'clone' method, we add in support for another type of clone that copys more of this objects internal state, the \"deepClone\".\n"
;
            AddDescr1(strExplainPage);

            AddCodeCpp("class prototypeB : public ICloneable");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("...");
            AddCodeCpp("   ICloneable *clone(void);");
            AddCodeCpp("   ICloneable *deepClone(void);");
            AddCodeCpp(" ");
            AddCodeCpp("   void GetType(char *typeName);");

            // The "..." lines are displayed literally and mark code left out of the short excerpt;
            // the full code appears in the AddSrcCSharp text below.
            AddCodeCSharp("public class prototypeB : ICloneable");
            AddCodeCSharp("{");
            AddCodeCSharp("  public prototypeB()");
            AddCodeCSharp("...");
            AddCodeCSharp("  public Object Clone()");
            AddCodeCSharp("...");
            AddCodeCSharp("  public Object deepClone()");
            AddCodeCSharp("...");

            // Banner for prototypeB. It matches txt2 apart from the object name and the extra
            // deepClone entry.
            string txt1 =
"// Pattern: Prototype\n"
+ "// Object: prototypeB\n"
+ "// Purpose: One type of object that also has the\n"
+ "//    'ICloneable' functionality for cloning itself\n"
+ "// Relationships: Derived from the standard C# 'ICloneable' interface\n"
+ "//     to support the 'Clone' interface, ICloneable base class created\n"
+ "//     for C++\n"
+ "// Methods:\n"
+ "//     Clone - Call in every ICloneable derived class to make a copy of itself,\n"
+ "//          includes initializing the new object\n"
+ "//     deepClone - Support for 'deep' cloning.\n"
;

            // In this C++ sample the constructor sets the state to 1 and bDeep to true and
            // allocates a 100-byte buffer. The clone method picks deepClone when bDeep is true.
            // Otherwise it copies only the buffer pointer, so the two objects share one buffer.
            // deepClone first sets this object's iAdditionalState to 2, then builds a new object
            // that takes that value and gets its own 100-byte buffer filled with memcpy.
            AddSrcCpp("\n"
+ "#pragma once\n"
+ "\n"
+ "// File: prototypeB.h\n"
+ txt1 + "\n"
+ "#include \"ICloneable.h\"\n"
+ "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "class prototypeB : public ICloneable\n"
+ "{\n"
+ "public:\n"
+ "\tprototypeB(void);\n"
+ "\t~prototypeB(void);\n"
+ "\n"
+ "\t// Call in every prototype class to make a copy of itself, includes\n"
+ "\t// initializing the new object\n"
+ "\tICloneable *clone(void);\n"
+ "\tICloneable *deepClone(void);\n"
+ "\n"
+ "\tvoid GetType(char *typeName);\n"
+ "\n"
+ "private:\n"
+ "\tbool bDeep;\n"
+ "\tint iAdditionalState;\n"
+ "\tchar *oAdditionalState;\n"
+ "};\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
+ "\n"
+ "#include <stdio.h>\n"
+ "#include <string.h>\n"
+ "#include <malloc.h>\n"
+ "#include \"prototypeB.h\"\n"
+ "\n"
+ "// File: prototypeB.cpp\n"
+ txt1 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "prototypeB::prototypeB(void)\n"
+ "{\n"
+ "\tprintf(\"prototypeB constructor called\\n\");\n"
+ "\tiAdditionalState = 1;\n"
+ "\tbDeep = true;\n"
+ "\toAdditionalState = (char *)malloc(100);\n"
+ "}\n"
+ "\n"
+ "prototypeB::~prototypeB(void)\n"
+ "{\n"
+ "\tprintf(\"prototypeB destructor called\\n\");\n"
+ "\tfree(oAdditionalState);\n"
+ "}\n"
+ "\n"
+ "// Call in every prototype class to make a copy of itself, includes\n"
+ "// initializing the new object\n"
+ "ICloneable *prototypeB::clone(void)\n"
+ "{\n"
+ "\tprototypeB *cloned = 0;\n"
+ "\n"
+ "\tprintf(\"prototypeB.clone called\\n\");\n"
+ "\tif (bDeep)\n"
+ "\t{\n"
+ "\t\tprintf(\"...doing deep copy\\n\");\n"
+ "\t\tcloned = (prototypeB *)this->deepClone();\n"
+ "\t}\n"
+ "\telse\n"
+ "\t{\n"
+ "\t\tprintf(\"...doing shallow copy\\n\");\n"
+ "\t\tcloned = new prototypeB();\n"
+ "\t\tcloned->iAdditionalState = this->iAdditionalState;\n"
+ "\t\t// Shallow just copies the memory pointer\n"
+ "\t\tcloned->oAdditionalState = this->oAdditionalState;\n"
+ "\t}\n"
+ "\n"
+ "\treturn (ICloneable *)cloned;\n"
+ "}\n"
+ "\n"
+ "// This object supports 'deep' cloning\n"
+ "ICloneable *prototypeB::deepClone(void)\n"
+ "{\n"
+ "\tprototypeB *cloned = 0;\n"
+ "\tprintf(\"prototypeB.deepClone called, serializied copy\\n\");\n"
+ "\t// Cloned object will have this changed 'iAdditionalState'\n"
+ "\t// instead of the default value set in the constructor\n"
+ "\tiAdditionalState = 2;\n"
+ "\n"
+ "\tcloned = new prototypeB();\n"
+ "\tcloned->iAdditionalState = this->iAdditionalState;\n"
+ "\t// Deep copy creates a new memory pointer and copied the data to it\n"
+ "\tcloned->oAdditionalState = (char *)malloc(100);\n"
+ "\tmemcpy(cloned->oAdditionalState,this->oAdditionalState,100);\n"
+ "\treturn cloned;\n"
+ "}\n"
+ "\n"
+ "void prototypeB::GetType(char *typeName)\n"
+ "{\n"
+ "\tprintf(\"prototypeB.GetType called\\n\");\n"
+ "\tstrcpy(typeName,\"prototypeB\");\n"
+ "}\n"
+ "\n"
+ "} // namespace Patterns\n"
+ "\n"
+ "// ==========================================\n"
, 0);

            // In this C# sample the [Serializable] attribute is what allows BinaryFormatter to
            // process prototypeB. deepClone serializes this object into a MemoryStream, seeks back
            // to offset 0 and deserializes a new object. Deserialization does not run the
            // constructor, so the results page shows no second "prototypeB constructor called".
            // Because iAdditionalState is set to 2 before serializing, both the original and the
            // copy end up holding 2.
            AddSrcCSharp("\n"
+ "using System;\n"
+ "using System.IO;\n"
+ "using System.Runtime.Serialization;\n"
+ "using System.Runtime.Serialization.Formatters.Binary;\n"
+ "\n"
+ "// File: prototypeB.cs\n"
+ txt1 + "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "\t[Serializable]\n"
+ "\tpublic class prototypeB : ICloneable\n"
+ "\t{\n"
+ "\t\tpublic prototypeB()\n"
+ "\t\t{\n"
+ "\t\t\tConsole.WriteLine(\"prototypeB constructor called\");\n"
+ "\t\t\tiAdditionalState = 1;\n"
+ "\t\t\tbDeep = true;\n"
+ "\t\t\toAdditionalState = new object();\n"
+ "\t\t}\n"
+ "\n"
+ "\t\tpublic Object Clone()\n"
+ "\t\t{\n"
+ "\t\t\tprototypeB cloned = null;\n"
+ "\t\t\tConsole.WriteLine(\"prototypeB.Clone called\");\n"
+ "\t\t\tif (bDeep)\n"
+ "\t\t\t{\n"
+ "\t\t\t\tConsole.WriteLine(\"...doing deep custom copy\");\n"
+ "\t\t\t\tcloned = (prototypeB)this.deepClone();\n"
+ "\t\t\t}\n"
+ "\t\t\telse\n"
+ "\t\t\t{\n"
+ "\t\t\t\tConsole.WriteLine(\"...doing shallow MemberwiseClone copy\");\n"
+ "\t\t\t\tcloned = (prototypeB)this.MemberwiseClone();\n"
+ "\t\t\t}\n"
+ "\t\t\treturn cloned;\n"
+ "\t\t}\n"
+ "\n"
+ "\t\t// This object supports 'deep' cloning\n"
+ "\t\tpublic Object deepClone()\n"
+ "\t\t{\n"
+ "\t\t\tobject cloned = null;\n"
+ "\t\t\tConsole.WriteLine(\"prototypeB.deepClone called, serializied copy\");\n"
+ "\t\t\t// Cloned object will have this changed 'iAdditionalState'\n"
+ "\t\t\t// instead of the default value set in the constructor\n"
+ "\t\t\tiAdditionalState = 2;\n"
+ "\n"
+ "\t\t\tMemoryStream stream = new MemoryStream();\n"
+ "\t\t\tBinaryFormatter formatter = new BinaryFormatter();\n"
+ "\n"
+ "\t\t\t// Out - save this objects state using serialize\n"
+ "\t\t\tformatter.Serialize(stream, this);\n"
+ "\t\t\tstream.Seek(0, SeekOrigin.Begin);\n"
+ "\n"
+ "\t\t\t// In - get new objects state using deserialize\n"
+ "\t\t\tcloned = formatter.Deserialize(stream);\n"
+ "\t\t\tstream.Close();\n"
+ "\n"
+ "\t\t\treturn cloned;\n"
+ "\t\t}\n"
+ "\n"
+ "\t\tpublic int iAdditionalState;\n"
+ "\t\tpublic object oAdditionalState;\n"
+ "\t\tprivate bool bDeep;\n"
+ "\t}\n"
+ "}\n"
+ "\n"
+ "// ==========================================\n"
, 0);

            // Closes the prototypeB page.
            DoneExplainPage();




            //-------------------------------------


            CreateExplainPage();
            // Third page: it repeats the prototypeB excerpt so the shallow versus deep explanation
            // sits next to the two method declarations.
            strExplainPage = "Every object will have a 'clone' method, required by the ICloneable interface.\n"
                + "\n'clone' is a shallow copy, only the top-level"
                + " objects are duplicated and the lower levels contain references.\n"
                + "\n'deepClone' is a deep copy, all objects are duplicated.";
            AddDescr1(strExplainPage);

            AddCodeCpp("class prototypeB : public ICloneable");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("...");
            AddCodeCpp("   ICloneable *clone(void);");
            AddCodeCpp("   ICloneable *deepClone(void);");
            AddCodeCpp(" ");
            AddCodeCpp("   void GetType(char *typeName);");

            AddCodeCSharp("public class prototypeB : ICloneable");
            AddCodeCSharp("{");
            AddCodeCSharp("  public prototypeB()");
            AddCodeCSharp("...");
            AddCodeCSharp("  public Object Clone()");
            AddCodeCSharp("...");
            AddCodeCSharp("  public Object deepClone()");


            DoneExplainPage();




            //------------------------------
            CreateExplainPage();

            // Fourth page: the creator, which stores prototypes by a numeric ID and hands out
            // clones of them on request.
            AddClass("prototypeCreator");
            strExplainPage =
"Now we create a class that will be the creator for all prototypes, named 'prototypeCreator'.\n"
+ "\n"
+ "All prototypes are registered with this creator and assigned an ID.\n"
+ "\n"
+ "To create a new prototype, the caller will use the ID to create the object."
;
            AddDescr1(strExplainPage);

            AddCodeCpp("   // Register prototype objects");
            AddCodeCpp("   void registerPrototype(long id, ICloneable *proto);");
            AddCodeCpp("   // Create a new object from a pre-registered one");
            AddCodeCpp("   ICloneable *createPrototype(long id);");

            AddCodeCSharp("   // Register prototype objects");
            AddCodeCSharp("   public void registerPrototype(long id, ICloneable proto) ...");
            AddCodeCSharp("   // Create a new object from a pre-registered one");
            AddCodeCSharp("   public ICloneable createPrototype(long id) ...");

            // Banner for prototypeCreator, shared by its C++ header and implementation text and by
            // the C# file.
            string txt = "// Pattern: Prototype\n"
+ "// Object: prototypeCreator\n"
+ "// Purpose: Main prototype creator.  All prototypes are first registered\n"
+ "//    and then the caller asks for 'clones' of them.\n"
+ "// Relationships: Base class, so none. Accepts objects that have a \n"
+ "//    'ICloneable' interface support.  Returns objects with the 'ICloneable'\n"
+ "//    interface that have been cloned.\n"
+ "// Methods:\n"
+ "//     registerPrototype - Register an object that supports the ICloneable\n"
+ "//        interface, assigned a specific ID.\n"
+ "//     createPrototype - Returns a 'clone' or 'prototype' of a selected\n"
+ "//        object. The object was registered with a specific ID.\n"
;

            // The C++ header body is kept in a variable of its own and concatenated into the
            // source string below, after the banner. Its private PrototypeRec struct forms a
            // singly linked list of id and prototype pairs.
            fileD =
"#include \"ICloneable.h\"\n"
+ "\n"
+ "namespace Patterns\n"
+ "{\n"
+ "\n"
+ "class prototypeCreator\n"
+ "{\n"
+ "public:\n"
+ "\tprototypeCreator(void);\n"
+ "\t~prototypeCreator(void);\n"
+ "\n"
+ "\t// Register prototype objects\n"
+ "\tvoid registerPrototype(long id, ICloneable *proto);\n"
+ "\n"
+ "\t// Create a new object from a pre-registered one\n"
+ "\tICloneable *createPrototype(long id);\n"
+ "\n"
+ "private:\n"
+ "\n"
+ "\ttypedef struct PrototypeRec\n"
+ "\t{\n"
+ "\t\tICloneable *proto;\t// Prototype object\n"
+ "\t\tlong id;\t\t// ID to identify object\n"
+ "\t\tPrototypeRec *next; // Next in the list\n"
+ "\t}PrototypeRec;\n"
+ "\n"
+ "\tPrototypeRec\t*linkedList;\n"
+ "};\n"
+ "\n"
+ "} // namespace Patterns\n"
;
            // In this C++ sample, registerPrototype allocates a zeroed record and pushes it onto
            // the head of the list, so the most recent registration is found first. If the same id
            // is registered twice, the later one hides the earlier one. createPrototype walks the
            // list from the head, clones the first match and stops. When no record matches, it
            // returns 0.
            AddSrcCpp("\n"
 + "#pragma once\n"
 + "\n"
 + "// File: prototypeCreator.h\n"
 + txt + "\n"
 + fileD
 + "\n"
 + "// ==========================================\n"
 + "\n"
 + "#include <stdio.h>\n"
 + "#include <stdlib.h>\n"
 + "#include <memory.h>\n"
 + "\n"
 + "// File: prototypeCreator.cpp\n"
 + txt + "\n"
 + "#include \"prototypeCreator.h\"\n"
 + "\n"
 + "namespace Patterns\n"
 + "{\n"
 + "\n"
 + "prototypeCreator::prototypeCreator(void)\n"
 + "{\n"
 + "\tprintf(\"prototypeCreator constructor called\\n\");\n"
 + "\tlinkedList = 0;\n"
 + "}\n"
 + "\n"
 + "prototypeCreator::~prototypeCreator(void)\n"
 + "{\n"
 + "\tprintf(\"prototypeCreator destructor called\\n\");\n"
 + "}\n"
 + "\n"
 + "// Register prototype objects, it does not know or care what type of\n"
 + "// an object it is (see no headers are used from the object except for\n"
 + "// the common abstract class that has the 'clone' call in it).\n"
 + "void prototypeCreator::registerPrototype(long id, ICloneable *proto)\n"
 + "{\n"
 + "\tPrototypeRec\t*rec;\n"
 + "\n"
 + "\t// Allocate and clear a new record\n"
 + "\trec = (PrototypeRec *)malloc(sizeof(PrototypeRec));\n"
 + "\tmemset(rec,0,sizeof(PrototypeRec));\n"
 + "\n"
 + "\t// Fill in the record\n"
 + "\trec->id = id;\n"
 + "\trec->proto = proto;\n"
 + "\trec->next = linkedList;\n"
 + "\n"
 + "\t// Place in linked list\n"
 + "\tlinkedList = rec;\n"
 + "}\n"
 + "\n"
 + "// Create a new object from a pre-registered one\n"
 + "ICloneable *prototypeCreator::createPrototype(long id)\n"
 + "{\n"
 + "\tICloneable *foundPrototype = 0;\n"
 + "\tICloneable *clonedPrototype = 0;\n"
 + "\tPrototypeRec *wkRec = 0;\n"
 + "\n"
 + "\twkRec = linkedList;\n"
 + "\twhile (wkRec != NULL)\n"
 + "\t{\n"
 + "\t\tif (wkRec->id == id)\n"
 + "\t\t{\n"
 + "\t\t\tfoundPrototype = wkRec->proto;\n"
 + "\t\t\tclonedPrototype = foundPrototype->clone();\n"
 + "\t\t\tbreak;\n"
 + "\t\t}\n"
 + "\twkRec = wkRec->next;\n"
 + "\t}\n"
 + "\n"
 + "\treturn clonedPrototype;\n"
 + "}\n"
 + "\n"
 + "} // namespace Patterns\n"
 + "\n"
 + "// ==========================================\n"
, 0);
            // The C# sample keys a Hashtable with id.ToString(), so id 1000 is stored under
            // "1000". Hashtable.Add throws ArgumentException when a key is already present, so a
            // duplicate id fails here, unlike the C++ list. For an unknown id, createPrototype
            // logs a message and returns null. The registration log uses proto.ToString(), which
            // by default gives the full type name, such as "Patterns.prototypeA".
            AddSrcCSharp("\n"
                + "using System;\n"
                + "using System.Collections;\n"
                + "\n"
                + "// File: prototypeCreator.cs\n"
                + txt + "\n"
                + "namespace Patterns\n"
                + "{\n"
                + "\n"
                + "\tpublic class prototypeCreator\n"
                + "\t{\n"
                + "\t\tpublic prototypeCreator()\n"
                + "\t\t{\n"
                + "\t\t\tConsole.WriteLine(\"prototypeCreator constructor called\");\n"
                + "\t\t\t// Create holders for all cloneable objects\n"
                + "\t\t\tclonableList = new Hashtable();\n"
                + "\t\t}\n"
                + "\n"
                + "\t\t// Register prototype objects of ICloneable \n"
                + "\t\tpublic void registerPrototype(long id, ICloneable proto)\n"
                + "\t\t{\n"
                + "\t\t\tConsole.WriteLine(\"prototypeCreator.registerPrototype called, id \"\n"
                + "\t\t\t\t+ id.ToString() + \", \" + proto.ToString());\n"
                + "\t\t\tclonableList.Add(id.ToString(), proto);\n"
                + "\t\t}\n"
                + "\n"
                + "\t\t// Create a new object from a pre-registered one\n"
                + "\t\tpublic ICloneable createPrototype(long id)\n"
                + "\t\t{\n"
                + "\t\t\tICloneable clonedPrototype = null;\n"
                + "\t\t\tConsole.WriteLine(\"prototypeCreator.createPrototype called, id \"\n"
                + "\t\t\t\t+ id.ToString());\n"
                + "\t\t\tif (clonableList.ContainsKey(id.ToString()))\n"
                + "\t\t\t{\n"
                + "\t\t\t\tICloneable foundPrototype = null;\n"
                + "\t\t\t\tfoundPrototype = (ICloneable)clonableList[id.ToString()];\n"
                + "\t\t\t\t// This next call makes the 'shallow' clone\n"
                + "\t\t\t\tclonedPrototype = (ICloneable)foundPrototype.Clone();\n"
                + "\t\t\t\tConsole.WriteLine(\"...prototypeCreator.createPrototype created \"\n"
                + "\t\t\t\t\t+ \", \" + clonedPrototype.ToString());\n"
                + "\t\t\t}\n"
                + "\t\t\telse\n"
                + "\t\t\t{\n"
                + "\t\t\t\tConsole.WriteLine(\"...prototypeCreator.createPrototype do not find object\");\n"
                + "\t\t\t}\n"
                + "\t\t\treturn clonedPrototype;\n"
                + "\t\t}\n"
                + "\n"
                + "\t\tprivate Hashtable clonableList;\n"
                + "\t}\n"
                + "}\n"
                + "\n"
                + "// ==========================================\n"
                , 0);

            DoneExplainPage();





            //------------------------------------
            CreateExplainPage();

            // Fifth page: text only, with no class and no code, summing up that each clone carries
            // the source object's state.
            strExplainPage =
"So a prototype is a 'clone' of an object.\n"
+ "\n"
+ "The new prototype also has the state of the original object and is not just a newly created object.\n"
+ "\n"
+ "Each object that supports the 'prototype' interface is responsible to create the clone of itself and to put that newly created object in the same state as the object being cloned.\n"
+ "\n"
+ "Prototype - Smart copy"
;
            AddDescr1(strExplainPage);

            DoneExplainPage();
            




            //---------------------------------
            CreateExplainPage();

            // Sixth page: a small driver program that registers prototypeA as 1000 and prototypeB
            // as 2000, then asks the creator for a clone of each.
            strExplainPage =
"Now we create a small test fragment so we can walk through the pattern to see how it works."
;
            AddDescr1(strExplainPage);

            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");

            AddCodeCSharp("...");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            AddCodeCSharp("...");


            // The C++ driver asks each clone for its type through the GetType method it declares,
            // copying the name into a 20-byte buffer, and builds the output line with strcpy and
            // strcat before printing it.
            AddSrcCpp("\n"
+ "#include <stdio.h>\n"
+ "#include <tchar.h>\n"
+ "#include <string.h>\n"
+ "\n"
+ "#include \"prototypeCreator.h\"\n"
+ "#include \"prototypeA.h\"\n"
+ "#include \"prototypeB.h\"\n"
+ "#include \"ICloneable.h\"\n"
+ "\n"
+ "using namespace Patterns;\n"
+ "\n"
+ "int _tmain(int argc, _TCHAR* argv[])\n"
+ "{\n"
+ "\t// Make the prototype creator\n"
+ "\tprototypeCreator *protoCreator;\n"
+ "\tprotoCreator = new prototypeCreator();\n"
+ "\n"
+ "\t// Make two prototypes and register with the creator\n"
+ "\tprototypeA *prototype_A;\n"
+ "\tprototypeB *prototype_B;\n"
+ "\tprototype_A = new prototypeA();\n"
+ "\tprotoCreator->registerPrototype(1000, prototype_A);\n"
+ "\tprototype_B = new prototypeB();\n"
+ "\tprotoCreator->registerPrototype(2000, prototype_B);\n"
+ "\n"
+ "\t// get a clone of one of the objects\n"
+ "\tICloneable *clonedPrototype;\n"
+ "\tclonedPrototype = protoCreator->createPrototype(1000);\n"
+ "\tchar theType[20];\n"
+ "\tclonedPrototype->GetType((char *)&theType);\n"
+ "\tchar str[100];\n"
+ "\tstrcpy(str,\"clonedPrototype has type of '\");\n"
+ "\tstrcat(str,theType);\n"
+ "\tstrcat(str,\"'\\n\");\n"
+ "\tprintf(str);\n"
+ "\n"
+ "\t// get a clone of a different object\n"
+ "\tclonedPrototype = protoCreator->createPrototype(2000);\n"
+ "\tclonedPrototype->GetType((char *)&theType);\n"
+ "\tstrcpy(str,\"clonedPrototype has type of '\");\n"
+ "\tstrcat(str,theType);\n"
+ "\tstrcat(str,\"'\\n\");\n"
+ "\tprintf(str);\n"
+ "\n"
+ "\t// Wait for user to signal they are done\n"
+ "\tprintf(\"\\nPress an key to quit...\");\n"
+ "\tgetchar();\n"
+ "\treturn 0;\n"
+ "}\n"
+ " \n"
, 0);

            // In the C# driver, GetType is the standard System.Object method and Type.Name leaves
            // out the namespace. So this prints "prototypeA", while the creator's own log lines
            // print "Patterns.prototypeA".
            AddSrcCSharp("\n"
+ "using System;\n"
+ "using System.Collections.Generic;\n"
+ "using System.Linq;\n"
+ "using System.Text;\n"
+ "\n"
+ "using Patterns;\n"
+ "\n"
+ "namespace App_Prototype\n"
+ "{\n"
+ "\tclass Program\n"
+ "\t{\n"
+ "\t\tstatic void Main(string[] args)\n"
+ "\t\t{\n"
+ "\t\t\t// Make the prototype creator\n"
+ "\t\t\tprototypeCreator protoCreator;\n"
+ "\t\t\tprotoCreator = new prototypeCreator();\n"
+ "\n"
+ "\t\t\t// Make two prototypes and register with the creator\n"
+ "\t\t\tprototypeA prototype_A;\n"
+ "\t\t\tprototypeB prototype_B;\n"
+ "\t\t\tprototype_A = new prototypeA();\n"
+ "\t\t\tprotoCreator.registerPrototype(1000, prototype_A);\n"
+ "\t\t\tprototype_B = new prototypeB();\n"
+ "\t\t\tprotoCreator.registerPrototype(2000, prototype_B);\n"
+ "\n"
+ "\t\t\t// get a clone of one of the objects\n"
+ "\t\t\tICloneable clonedPrototype;\n"
+ "\t\t\tclonedPrototype = protoCreator.createPrototype(1000);\n"
+ "\t\t\tType theType;\n"
+ "\t\t\ttheType = clonedPrototype.GetType();\n"
+ "\t\t\tConsole.WriteLine(\"clonedPrototype has type of '\" + theType.Name + \"'\");\n"
+ "\n"
+ "\t\t\t// get a clone of a different object\n"
+ "\t\t\tclonedPrototype = protoCreator.createPrototype(2000);\n"
+ "\t\t\ttheType = clonedPrototype.GetType();\n"
+ "\t\t\tConsole.WriteLine(\"clonedPrototype has type of '\" + theType.Name + \"'\");\n"
+ "\n"
+ "\t\t\t// Wait for user to signal they are done\n"
+ "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n"
+ "\t\t\tConsole.ReadKey();\n"
+ "\t\t}\n"
+ "\t}\n"
+ "}\n"
+ "\n"
+ "// ==========================================\n"
 , 0);

            DoneExplainPage();
        }

        /// <summary>
        /// Builds five walkthrough pages in call order: create the creator, register two
        /// prototypes, clone id 1000, clone id 2000, then show the expected console output. These
        /// follow the driver program step by step, so changing the driver's ids or calls means
        /// updating these excerpts as well.
        /// </summary>
        private void MakeWatchPages()
        {
            string strWatchPage;

            // Reset here for the same reason as the explain count, since the constructor adds this
            // value into _NumOfSteps.
            _iNumWatchSteps = 0;

            // Each work page is wrapped in a CreateWorkPage / DoneWorkPage pair, the same way the
            // explanation pages are.
            CreateWorkPage();
            strWatchPage =
"WATCHING IT WORK - Checking the result.\n"
+ "\n"
+ "First we will create the 'prototypeCreator'\n"
+ "\n"
+ "It starts off with no creators, we will have to add some to get it to work properly."
;
            AddDescr1(strWatchPage);

            AddCodeCpp("   // Make the prototype creator");
            AddCodeCpp("   protoCreator = new prototypeCreator();");

            AddCodeCSharp("   // Make the prototype creator");
            AddCodeCSharp("   prototypeCreator protoCreator;");
            AddCodeCSharp("   protoCreator = new prototypeCreator();");


            DoneWorkPage();

            //----------------------
            CreateWorkPage();
            // Step 2 registers prototypeA under 1000 and prototypeB under 2000, matching the ids
            // the driver uses later.
            strWatchPage =
"WATCHING IT WORK - step 2\n"
+ "\n"
+ "We create some prototype objects, these are the ones that we will get clones of.\n"
+ "\n"
+ "We then register these with the 'prototypeCreator'."
;
            AddDescr1(strWatchPage);

            AddCodeCpp("   prototype_A = new prototypeA();");
            AddCodeCpp("   protoCreator->registerPrototype(1000,prototype_A);");
            AddCodeCpp("   prototype_B = new prototypeB();");
            AddCodeCpp("   protoCreator->registerPrototype(2000,prototype_B);");

            AddCodeCSharp("   prototypeA prototype_A;");
            AddCodeCSharp("   prototypeB prototype_B;");
            AddCodeCSharp("   prototype_A = new prototypeA();");
            AddCodeCSharp("   protoCreator.registerPrototype(1000,prototype_A);");
            AddCodeCSharp("   prototype_B = new prototypeB();");
            AddCodeCSharp("   protoCreator.registerPrototype(2000,prototype_B);");

            DoneWorkPage();

            //----------------------
            CreateWorkPage();
            // Step 3 requests id 1000, which reaches prototypeA.Clone through the creator's
            // lookup.
            strWatchPage =
"WATCHING IT WORK - step 3\n"
+ "\n"
+ "Now we start using it.\n"
+ "We call the prototype creator and tell it to return us a clone, 'prototype', of one of the objects we previously registered with it."
;
            AddDescr1(strWatchPage);

            AddCodeCpp("   //  clone it");
            AddCodeCpp("   clonedPrototype = protoCreator->createPrototype(1000);");

            AddCodeCSharp("   // get a clone of one of the objects");
            AddCodeCSharp("   ICloneable clonedPrototype;");
            AddCodeCSharp("   clonedPrototype = protoCreator.createPrototype(1000);");

            DoneWorkPage();

            //----------------------
            CreateWorkPage();
            // Step 4 requests id 2000. The prototypeB constructor sets bDeep to true, so Clone
            // hands off to deepClone, which is the path the text describes.
            strWatchPage =
"WATCHING IT WORK - step 4\n"
+ "\n"
+ "We now create a clone of an object that uses 'deep' copying.\n"
+ "\n"
+ "Walking into this createPrototype method leads us to the 'deepClone' method in the prototypeB class."
;
            AddDescr1(strWatchPage);

            AddCodeCpp("   //  Tell it to make a clone of itself");
            AddCodeCpp("   clonedPrototype = protoCreator->createPrototype(2000);");
            // The trailing comment is part of the displayed snippet text, not a comment on this
            // program.
            AddCodeCpp("   clonedPrototype->GetType((char *)&theType);   // Will get same type as registered one");

            AddCodeCSharp("   // get a clone of a different object");
            AddCodeCSharp("   clonedPrototype = protoCreator.createPrototype(2000);");

            DoneWorkPage();
            //----------------------


            CreateWorkPage();
            // This text is the C# driver's output copied line for line, so it has to be edited
            // whenever a Console.WriteLine in the C# samples changes. For example, "created ,
            // Patterns.prototypeA" comes from the creator joining "created " and ", " ahead of
            // ToString(). The C++ samples print different messages, such as "prototypeA.clone
            // called", which do not appear here.
            strWatchPage =
"WATCHING IT WORK - results\n"
+ "\n"
+ "prototypeCreator constructor called\n"
+ "prototypeA constructor called\n"
+ "prototypeCreator.registerPrototype called, id 1000, Patterns.prototypeA\n"
+ "prototypeB constructor called\n"
+ "prototypeCreator.registerPrototype called, id 2000, Patterns.prototypeB\n"
+ "prototypeCreator.createPrototype called, id 1000\n"
+ "prototypeA.Clone called, doing MemberwiseClone clone\n"
+ "...prototypeCreator.createPrototype created , Patterns.prototypeA\n"
+ "clonedPrototype has type of 'prototypeA'\n"
+ "prototypeCreator.createPrototype called, id 2000\n"
+ "prototypeB.Clone called\n"
+ "...doing deep custom copy\n"
+ "prototypeB.deepClone called, serializied copy\n"
+ "...prototypeCreator.createPrototype created , Patterns.prototypeB\n"
+ "clonedPrototype has type of 'prototypeB'\n"
+ "\n"
+ "Press an key to quit...\n"
+ "\n"
;
            AddDescr1(strWatchPage);

            // Closes the last walkthrough page; the watch count is final once this returns to the
            // constructor.
            DoneWorkPage();
        }
    }
}
