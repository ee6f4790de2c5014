/*
 * Builds the Iterator entry of the pattern tutorial as a PatternBase subclass. The constructor
 * fills the inherited text fields and picture, then builds eight explain pages and four watch
 * pages, then sums the step counters those two builders leave behind. Most explain pages are put
 * together in the same order: open the page, name a class or interface, add a description, add a
 * few short C++ and C# lines, add the full generated source text, then close the page. That source
 * is plain string concatenation of a C++ header and implementation pair, plus a C# file for every
 * type except IEnumerator and IEnumerable. Watch pages hold a short C++ walkthrough and the
 * expected console output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;
using System.Windows;


namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Holds no fields of its own. All content is pushed into PatternBase state from the
    /// constructor, so an instance is fully built as soon as it is constructed.
    /// </summary>
    class IteratorSimple : PatternBase
    {
        /// <summary>
        /// Sets the descriptive strings and the picture first, then runs the two page builders, and
        /// only then computes the step total. The total reads the counters that the builders reset
        /// and fill, so it has to come last in this order.
        /// </summary>
        public IteratorSimple()
        {
            _Header = "Iterator";
            _ToolTip = "Pattern: Iterator - Increment through a list of objects.";
            this._title = "Iterator";
            _what = "Iterator - Increment through a list.";
            _phrase = "Walk through a generic list of objects.";
            // The first segment uses plain assignment and every later one uses +=, so the leading
            // tab opens the first paragraph. Each lone "\n" segment, added after a line that
            // already ends in "\n", produces a blank line between paragraphs. Segments that
            // continue a sentence end in a space so the joined words stay separated.
            this._why = "\tStandardizing on a common iteration method increases productivity.\n";
            this._why += "\n";
            this._why += "Providing a generic iteration method, through a list that can hold whatever ";
            this._why += "is desired, helps provide a tool to build programs with.\n";
            this._why += "\n";
            this._why += "C# has builtin support for a variation of the Iterator pattern, using ";
            this._why += "IEnumerable and IEnumerator interfaces.\n";
            this._why += "\n";
            this._why += "We have made the C++ version follow the C# interfaces and we have added ";
            this._why += "the standard Iterator method calls to both.";

            // The image comes from the project's generated Properties.Resources class, looked up
            // by the resource name Iterator.
            _Picture = PatternExpert.Properties.Resources.Iterator;

            // Explain pages are built before watch pages, which also sets the order in which the
            // two groups are added. MakeExplainPages zeroes _iNumExplainSteps before adding pages,
            // and MakeWatchPages zeroes _iNumWatchSteps, so calling either builder again would not
            // carry over an old count.
            MakeExplainPages();
            MakeWatchPages();
            // The explain builder opens eight pages and the watch builder opens four. If each page
            // added one to its counter, the total would be 2 + 8 + 4 = 14. The constant 2 is added
            // on top of whatever the two counters hold.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;

        }
        // ------------------------    Explain sections of the GUI
        // ---------------------------
        private void MakeExplainPages()
        {
            // One string variable serves every page in this method. It holds first a description
            // and then each full source listing. Each block starts with plain assignment, so text
            // from the previous page or language never leaks into the next one.
            string sComment;

            // The count starts at zero here, so it reflects only the pages this call creates.
            _iNumExplainSteps = 0;
            // First page: the data item that the later iterator walks over. CreateExplainPage and
            // DoneExplainPage bracket each page, and every Add call in between goes to the page
            // opened here.
            this.CreateExplainPage();
            AddClass("listItem");

            // Plain assignment restarts the shared buffer. If += were used here, this description
            // would also contain text left over from earlier use of the variable.
            sComment = "Let's start off with something to iterate through, the 'listItem' class.\n";
            sComment += "\n";
            sComment += "This is an object build to hold data. We will index through all of these items ";
            sComment += "to display each one's data.";
            this.AddDescr1(sComment);

            // These AddCodeCpp lines give only the opening lines of the class as a short preview.
            // The complete C++ text is passed separately to AddSrcCpp further down.
            AddCodeCpp("class listItem");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("\tlistItem(void);");
            AddCodeCpp("\tlistItem(char *fName, char *lName);");
            
            // This C# preview stops inside the constructor body. It is a heading-style excerpt,
            // not compilable code; the full C# file follows later on this page.
            AddCodeCSharp("public class listItem");
            AddCodeCSharp("{");
            AddCodeCSharp("\tpublic listItem(string fName, string lName)");
            AddCodeCSharp("\t{");

            // Common Doxygen document comments for all code blocks
            string sFileCommon = "// Pattern: Iterator\n" +
                        "// Object: listItem\n" +
                        "// Purpose: Data object that we will iterate on.\n" +
                        "// Relationships: Base, so none.\n" +
                        "// Methods:\n" +
                        "//     none except the constructor\n";


            // Write source code for C++
            sComment = "\n";
            // The C++ listing holds two generated files in one string: the header, then a "//
            // ====" separator, then the .cpp file. The string was restarted with a newline just
            // before this line, so the listing opens with a blank line.
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: listItem.h\n";
            // The shared comment block is inserted into both the header and the .cpp half, so both
            // generated files start with the same description. Each entry in the block already
            // ends with "\n".
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "// Item that we will iterate over\n";
            sComment += "class listItem\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\tlistItem();\n";
            sComment += "\t// Constructor takes items values and keeps them local\n";
            sComment += "\tlistItem(char *fName, char *lName);\n";
            sComment += "\n";
            // In the generated header, each name is kept in the object's own fixed 30-character
            // array rather than as a pointer to the caller's text.
            sComment += "\tchar firstName[30];\n";
            sComment += "\tchar lastName[30];\n";
            sComment += "};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            // The .cpp half begins here. It includes its own header by file name, which matches
            // the "// File: listItem.h" label written above.
            sComment += "#include <stdio.h>\n";
            sComment += "#include <string.h>\n";
            sComment += "\n";
            sComment += "#include \"listItem.h\"\n";
            sComment += "\n";
            sComment += "// File: listItem.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "// Item that we will iterate over\n";
            sComment += "\n";
            sComment += "// Constructor takes items values and keeps them local\n";
            sComment += "listItem::listItem(char *fName, char *lName)\n";
            sComment += "{\n";
            // The doubled backslash makes the generated printf contain the two characters \n,
            // which the C++ compiler turns into a newline. The single "\n" at the end of this C#
            // string only ends the line in the listing.
            sComment += "\tprintf(\"listItem constructor called with  '%s' and '%s'\\n\",fName,lName);\n";
            // In the generated constructor, strcpy copies the characters into the object's arrays.
            // The listItem therefore keeps its own text and does not point back at the caller's
            // buffers.
            sComment += "\tstrcpy(firstName,fName);\n";
            sComment += "\tstrcpy(lastName,lName);\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            // The whole two-file C++ text is handed over in one call. The meaning of the second
            // argument, 0, is not shown here; the same value is used in every AddSrcCpp and
            // AddSrcCSharp call in this class.
            AddSrcCpp(sComment, 0);

            // Write source code for C#
            sComment = "\n";
            // The C# version of listItem keeps the two names as public string fields set by the
            // constructor. Unlike the C++ version it has no size limit and no parameterless
            // constructor.
            sComment += "using System;\n";
            sComment += "using System.Text;\n";
            sComment += "\n";
            sComment += "// File: listItem.cs\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\t// Item that we will iterate over\n";
            sComment += "\tpublic class listItem\n";
            sComment += "\t{\n";
            sComment += "\t\t// Constructor takes items values and keeps them local\n";
            sComment += "\t\tpublic listItem(string fName, string lName)\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tthis.firstName = fName;\n";
            sComment += "\t\t\tthis.lastName = lName;\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\tpublic string firstName;\n";
            sComment += "\t\tpublic string lastName;\n";
            sComment += "\t}\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            // The C# listing is a single file, so it ends with one separator line instead of
            // splitting into a header and a body.
            AddSrcCSharp(sComment, 0);

            // Closes the listItem page. The next CreateExplainPage starts a fresh page for the
            // interface.
            this.DoneExplainPage();


            // --------------------     Interface for IIterator   --------------
            this.CreateExplainPage();
            // This page describes an interface, so it uses AddInterface where the data and
            // iterator pages use AddClass.
            AddInterface("IIterator");

            // The description names the three operations a caller combines: First to start, then
            // Next repeatedly, and IsDone to test for the end.
            sComment = "We now define the IIterator interface, that the Iterator pattern is based upon.\n";
            sComment += "\n";
            sComment += "This interface has three methods:\n";
            sComment += "\ta) First - Returns the first item in the iteration.\n";
            sComment += "\tb) Next - Bumps the iterator index and returns the next object.\n";
            sComment += "\tc) IsDone - Boolean returned saying if we have reached the end.";
            this.AddDescr1(sComment);

            AddCodeCpp("class IIterator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("\tIIterator(void);");
            // These preview lines show the pure virtual form (= 0), so IIterator cannot be
            // instantiated and concreteIterator must supply all three methods.
            AddCodeCpp("\tvirtual void *First(void) = 0;");
            AddCodeCpp("\tvirtual void *Next(void) = 0;");
            AddCodeCpp("\tvirtual bool IsDone(void) = 0;");
            
            AddCodeCSharp("public interface IIterator");
            AddCodeCSharp("{");
            AddCodeCSharp("\tobject First();");
            AddCodeCSharp("\tobject Next();");
            AddCodeCSharp("\tbool IsDone();");

            // Common Doxygen document comments for all code blocks
            sFileCommon = "// Pattern: Iterator\n" +
                "// Object: IIterator\n" +
                "// Purpose: Interface for Iterator.\n" +
                "// Relationships: Base, so none.\n" +
                "// Methods:\n" +
                "//     First - Returns first item in the list\n" +
                "//     Next - Returns next item in the list\n" +
                "//     IsDone - Returns if at end of the list\n";


            // Write source code for C++
            sComment = "\n";
            // sFileCommon was reassigned just above to the IIterator block, so both generated
            // files below carry the IIterator description instead of the listItem one.
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: IIterator.h\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "class IIterator\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\tIIterator();\n";
            sComment += "\n";
            sComment += "\t// Get the first object\n";
            // The generated methods return void*, so one interface can hand back any item type.
            // Callers such as the test program cast the result back to listItem*.
            sComment += "\tvirtual void *First(void) = 0;\n";
            sComment += "\n";
            sComment += "\t// Get the next object\n";
            sComment += "\tvirtual void *Next(void) = 0;\n";
            sComment += "\n";
            sComment += "\t// Return if we are done or not\n";
            sComment += "\tvirtual bool IsDone(void) = 0;\n";
            sComment += "};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "\n";
            sComment += "#include \"IIterator.h\"\n";
            sComment += "\n";
            sComment += "// File: IIterator.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            // The generated IIterator.cpp defines only the constructor, which just prints a trace
            // line. The three operations have no base body because they are pure virtual.
            sComment += "IIterator::IIterator(void)\n";
            sComment += "{\n";
            sComment += "\tprintf(\"IIterator constructor called\\n\");\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCpp(sComment, 0);

            // Write source code for C#
            sComment = "\n";
            sComment += "using System;\n";
            sComment += "using System.Text;\n";
            sComment += "\n";
            sComment += "// File: IIterator.cs\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "\tpublic interface IIterator\n";
            sComment += "\t{\n";
            sComment += "\t\t// Get the first object\n";
            // The C# interface returns object for the same reason the C++ one returns void*: the
            // caller casts to listItem.
            sComment += "\t\tobject First();\n";
            sComment += "\n";
            sComment += "\t\t// Get the next object\n";
            sComment += "\t\tobject Next();\n";
            sComment += "\n";
            sComment += "\t\t// Return if we are done or not\n";
            sComment += "\t\tbool IsDone();\n";
            sComment += "\t}\n";
            sComment += "\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCSharp(sComment, 0);

            this.DoneExplainPage();

            // --------------------     Interface for IEnumerator   --------------
            this.CreateExplainPage();
            // This page has C++ previews and C++ source only. The C# samples on later pages import
            // System.Collections and implement the library's IEnumerator there, so no C# file is
            // generated for it.
            AddInterface("IEnumerator");

            // The description explains that C++ gets a hand-written counterpart of the C#
            // interface, built around an array pointer and a length passed to the constructor.
            sComment = "We want to use the standard C# interface, 'IEnumerator', so we define the ";
            sComment += "equivalent for C++.\n";
            sComment += "\n";
            sComment += "This has a custom constructor, that passes in the array to iterate over.";
            sComment += "\n";
            sComment += "MoveNext is a method that moves the index to the next value.\n";
            sComment += "Reset is a method to place the index before the first item.\n";
            sComment += "Current is the method to retrieve the currently indexed item.";
            this.AddDescr1(sComment);

            AddCodeCpp("class IEnumerator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  IEnumerator(void);");
            // The "..." line shortens the preview. The full declaration, including Reset and
            // Current, is in the generated header below.
            AddCodeCpp("  IEnumerator(void **pArrayList, int iArraySize);");
            AddCodeCpp("...");
            AddCodeCpp("   bool MoveNext(void);");

            // Common Doxygen document comments for all code blocks
            sFileCommon = "// Pattern: Iterator\n" +
            "// Object: IEnumerator\n" +
            "// Purpose: Interface for IEnumerator.\n" +
            "// Relationships: Base, so none.\n" +
            "// Methods:\n" +
            "//     MoveNext - Advances the enumerator to the next element of the collection. \n" +
            "//     Reset - Sets the enumerator to its initial position, which is \n" +
            "//        before the first element in the collection.\n" +
            "//     Current - Gets the current element in the collection. \n";


            // Write source code for C++
            sComment = "\n";
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: IEnumerator.h\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "class IEnumerator\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\tIEnumerator();\n";
            sComment += "\tIEnumerator(void **pArrayList, int iArraySize);\n";
            sComment += "\n";
            sComment += "\t// MoveNext  - Advances the enumerator to the next element of the collection. \n";
            sComment += "\tbool MoveNext(void);\n";
            sComment += "\n";
            sComment += "\t// Reset  Sets the enumerator to its initial position, which is \n";
            sComment += "\t// before the first element in the collection.\n";
            sComment += "\tvoid Reset(void);\n";
            sComment += "\n";
            sComment += "\t// Current  Gets the current element in the collection. \n";
            sComment += "\tvoid *Current(void);\n";
            sComment += "\n";
            sComment += "protected:\n";
            // The generated header declares position, arrayLength and arrayList as protected.
            // concreteIterator declares none of its own and works directly on these inherited
            // members.
            sComment += "\tint\tposition;\t\t// Current index position\n";
            sComment += "\tint arrayLength;\t// Number of items that we have\n";
            sComment += "\tvoid **arrayList;\n";
            sComment += "};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "\n";
            sComment += "// File: IEnumerator.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "#include \"IEnumerator.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "IEnumerator::IEnumerator()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"IEnumerator constructor called\\n\");\n";
            // Both generated constructors start position at -1, meaning before the first element.
            // The first MoveNext therefore lands on index 0.
            sComment += "\tposition = -1;\n";
            sComment += "\tarrayLength = 0;\n";
            sComment += "\tarrayList = NULL;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "IEnumerator::IEnumerator(void **pArrayList, int iArraySize)\n";
            sComment += "{\n";
            sComment += "\tprintf(\"IEnumerator constructor called\\n\");\n";
            sComment += "\tposition = -1;\n";
            sComment += "\tarrayLength = iArraySize;\n";
            sComment += "\tarrayList = pArrayList;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// MoveNext  - Advances the enumerator to the next element of the collection.\n";
            // Trace for a 5-item array in the generated MoveNext: starting from -1, successive
            // calls give positions 0 to 4 and return true, then position 5 and return false. A
            // further call moves to 6 and still returns false.
            sComment += "bool IEnumerator::MoveNext(void)\n";
            sComment += "{\n";
            sComment += "\tposition++;\n";
            sComment += "\treturn (position < arrayLength);\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Reset  Sets the enumerator to its initial position, which is \n";
            sComment += "// before the first element in the collection.\n";
            sComment += "void IEnumerator::Reset(void)\n";
            sComment += "{\n";
            sComment += "\tposition = -1;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Current  Gets the current element in the collection.\n";
            // The generated Current returns NULL for position -1 (before the first MoveNext) and
            // for any position at or past arrayLength. Otherwise it returns the stored pointer at
            // that index.
            sComment += "void *IEnumerator::Current(void)\n";
            sComment += "{\n";
            sComment += "\tvoid *rtn = NULL;\n";
            sComment += "\tif ((position < 0) || (position >= arrayLength))\n";
            sComment += "\t\treturn NULL;\n";
            sComment += "\trtn = arrayList[position];\n";
            sComment += "\treturn rtn;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCpp(sComment, 0);

            this.DoneExplainPage();

            // --------------------     IEnumerable interface code   --------------
            this.CreateExplainPage();
            // Like the IEnumerator page, this page is C++ only. The C# aggregate implements the
            // library's System.Collections.IEnumerable directly.
            AddInterface("IEnumerable");

            sComment = "We want to use the standard C# interface, 'IEnumerator' and ";
            sComment += "'IEnumerable', so we define the equivalent for C++.\n";
            sComment += "\n";
            sComment += "IEnumerable has just one method we need to supply, 'GetEnumerator'\n";
            sComment += "This will return an 'IEnumerator' to the caller.";
            this.AddDescr1(sComment);

            AddCodeCpp("class IEnumerable");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  IEnumerable(void);");
            AddCodeCpp("...");
            // The preview shows GetEnumerator returning a pointer to the C++ IEnumerator
            // counterpart.
            AddCodeCpp("   IEnumerator *GetEnumerator(void);");

            // Common Doxygen document comments for all code blocks
            sFileCommon = "// Pattern: Iterator\n" +
            "// Object: IEnumerable\n" +
            "// Purpose: Interface for IEnumerable.\n" +
            "// Relationships: Base, so none.\n" +
            "// Methods:\n" +
            "//     GetEnumerator - Returns an enumerator that iterates through a collection. \n";


            // Write source code for C++
            sComment = "\n";
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: IEnumerable.h\n";
            sComment += sFileCommon;
            sComment += "\n";
            // The generated header includes IEnumerator.h because GetEnumerator's return type is
            // declared there.
            sComment += "#include \"IEnumerator.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "class IEnumerable\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\tIEnumerable();\n";
            sComment += "\n";
            sComment += "\t// Returns an enumerator that iterates through a collection. \n";
            sComment += "\tIEnumerator *GetEnumerator(void);\n";
            sComment += "};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "\n";
            sComment += "// File: IEnumerable.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "#include \"IEnumerable.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "IEnumerable::IEnumerable()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"IEnumerable constructor called\\n\");\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Returns an enumerator that iterates through a collection.\n";
            // The generated base GetEnumerator only prints and returns NULL. The aggregate class
            // on a later page declares its own GetEnumerator that returns a concreteIterator.
            sComment += "IEnumerator *IEnumerable::GetEnumerator(void)\n";
            sComment += "{\n";
            sComment += "\tprintf(\"IEnumerable GetEnumerator called\\n\");\n";
            sComment += "\treturn NULL;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCpp(sComment, 0);

            this.DoneExplainPage();

            // --------------------     Concrete Iterator - example of the pattern   --------------
            this.CreateExplainPage();
            // This page covers the class that carries both the classic pattern calls and the
            // enumerator calls. Its two generated listings are the longest in the class.
            AddClass("concreteIterator");

            sComment = "Now we create our iterator, 'concreteIterator'\n";
            sComment += "\n";
            sComment += "This class supports both the 'IIterator' and the 'IEnumerator' interfaces ";
            sComment += "and the 'IIterator' interface comes from the formal definition of the ";
            sComment += "Iterator pattern.\n";
            sComment += "The 'IEnumerator' interface comes from the C# builtin support for ";
            sComment += "iteration.\n";
            sComment += "\n";
            sComment += "We support both here to allow for two methods to iterate through a list.";
            this.AddDescr1(sComment);

            // Both previews list IIterator first and IEnumerator second, matching the order in the
            // full listings.
            AddCodeCpp("class concreteIterator : IIterator, IEnumerator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  concreteIterator(void);");
            AddCodeCpp("  concreteIterator(listItem **list, int iSize);");
            
            AddCodeCSharp("public class concreteIterator : IIterator, IEnumerator");
            AddCodeCSharp("{");
            AddCodeCSharp("  public concreteIterator(listItem[] list)");

            // Common Doxygen document comments for all code blocks
            sFileCommon = "// Pattern: Iterator\n" +
            "// Object: concreteIterator\n" +
            "// Purpose: Iterator supporting both IIterator and IEnumerator interfaces.\n" +
            "// Relationships: \n" +
            "//    IIterator interface, for classic Iterator pattern interfaces.\n" +
            "//    IEnumerator interface, for standard C# supported iteration.\n" +
            "// Methods:\n" +
            "//   IIterator interface \n" +
            "//     First - Get the first object in the list. \n" +
            "//     Next - Get the next object in the list. \n" +
            "//     IsDone - Return if we are done or not. \n" +
            "//   IEnumerator interface \n" +
            "//     MoveNext - Advances the enumerator to the next element of the collection.\n" +
            "//     Reset - Sets the enumerator to its initial position, which is \n" +
            "//        before the first element in the collection. \n" +
            "//     Current - Gets the current element in the collection.  \n";

            // Write source code for C++
            sComment = "\n";
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: concreteIterator.h\n";
            sComment += sFileCommon;
            sComment += "\n";
            // The generated header includes both interface headers and listItem.h, because Current
            // is declared here to return listItem* instead of void*.
            sComment += "#include \"IIterator.h\"\n";
            sComment += "#include \"IEnumerator.h\"\n";
            sComment += "#include \"listItem.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            // The generated class declares no data members. It uses the position, arrayLength and
            // arrayList it inherits from IEnumerator.
            sComment += "class concreteIterator : IIterator, IEnumerator\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\n";
            sComment += "\t// Enumerators are positioned before the first element\n";
            sComment += "\t// until the first MoveNext() call.\n";
            sComment += "\n";
            sComment += "\tconcreteIterator();\n";
            sComment += "\tconcreteIterator(listItem **list, int iSize);\n";
            sComment += "\n";
            sComment += "\t// >> start, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "\t// These calls are an alternate way to iterate, without using foreach\n";
            sComment += "\n";
            sComment += "\t// Get the first object\n";
            sComment += "\tvoid *First(void);\n";
            sComment += "\n";
            sComment += "\t// Get the next object\n";
            sComment += "\tvoid *Next(void);\n";
            sComment += "\n";
            sComment += "\t// Return if we are done or not\n";
            sComment += "\tbool IsDone(void);\n";
            sComment += "\n";
            sComment += "\t// << end, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "\n";
            sComment += "\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t// MoveNext  - Advances the enumerator to the next element of the collection.\n";
            sComment += "\tbool MoveNext(void);\n";
            sComment += "\n";
            sComment += "\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t// Reset  Sets the enumerator to its initial position, which is \n";
            sComment += "\t// before the first element in the collection.\n";
            sComment += "\tvoid Reset(void);\n";
            sComment += "\n";
            sComment += "\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t// Current  Gets the current element in the collection. \n";
            sComment += "\tlistItem *Current(void);\n";
            sComment += "\n";
            sComment += "\t};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "\n";
            sComment += "// File: concreteIterator.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "#include \"concreteIterator.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "concreteIterator::concreteIterator()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator constructor called\\n\");\n";
            sComment += "\t// Keep local pointer to item list\n";
            sComment += "\tarrayList = NULL;\n";
            sComment += "\tarrayLength = 0;\n";
            sComment += "}\n";
            sComment += "\n";
            // In C++ the base default constructors run before this body, so the generated
            // IEnumerator() has already set position to -1. The body then stores the list, cast to
            // void**, and its length.
            sComment += "concreteIterator::concreteIterator(listItem **list, int iSize)\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator constructor called\\n\");\n";
            sComment += "\t// Keep local pointer to item list\n";
            sComment += "\tarrayList = (void **)list;\n";
            sComment += "\tarrayLength = iSize;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// >> start, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "// These calls are an alternate way to iterate, without using foreach\n";
            sComment += "\n";
            sComment += "// Get the first object\n";
            // Trace of the generated First: Reset sets position to -1, MoveNext raises it to 0,
            // and Current returns item 0. With an empty list (size 0) MoveNext leaves position at
            // 0, and Current returns NULL because 0 is not below 0.
            sComment += "void *concreteIterator::First()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator First called\\n\");\n";
            sComment += "\tthis->Reset();       // Move to position  -1\n";
            sComment += "\tthis->MoveNext();    // Move to first item\n";
            sComment += "\treturn this->Current();     // Return what we are pointed at\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Get the next object\n";
            // The generated Next returns NULL once MoveNext moves past the end. The test loop
            // relies on that NULL to stop: with 5 items, the fifth call to Next takes position to
            // 5 and returns NULL.
            sComment += "void *concreteIterator::Next()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator Next called\\n\");\n";
            sComment += "\tif (this->MoveNext())    // Move to next item\n";
            sComment += "\t\treturn this->Current();  // Inside of array, return item\n";
            sComment += "\telse\n";
            sComment += "\t\treturn NULL;        // Outside of array, return null\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Return if we are done or not\n";
            // Trace of the generated IsDone with 5 items: at position 3 the check is 3 >= 4, which
            // is false; at position 4 it is 4 >= 4, which is true. So it already reports done
            // while the last item is current, not only after moving past it.
            sComment += "bool concreteIterator::IsDone()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator IsDone called\\n\");\n";
            sComment += "\t// See if positioned at or past the last item\n";
            sComment += "\tif (position >= (arrayLength - 1))\n";
            sComment += "\t\treturn true;\n";
            sComment += "\telse\n";
            sComment += "\t\treturn false;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// << end, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "\n";
            sComment += "\n";
            sComment += "// Inherited from the 'IEnumerator' interface\n";
            sComment += "// MoveNext  - Advances the enumerator to the next element of the collection.\n";
            sComment += "bool concreteIterator::MoveNext()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator MoveNext called\\n\");\n";
            sComment += "\tposition++;\n";
            sComment += "\treturn (position < arrayLength);\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Inherited from the 'IEnumerator' interface\n";
            sComment += "// Reset  Sets the enumerator to its initial position, which is \n";
            sComment += "// before the first element in the collection.\n";
            sComment += "void concreteIterator::Reset()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"concreteIterator Reset called\\n\");\n";
            sComment += "\tposition = -1;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Inherited from the 'IEnumerator' interface\n";
            sComment += "// Current  Gets the current element in the collection. \n";
            // The generated Current tests the same bounds as the base version and then casts
            // arrayList back to listItem** before indexing, so it returns a typed pointer.
            sComment += "listItem *concreteIterator::Current()\n";
            sComment += "{\n";
            sComment += "\tlistItem *item, **itemList;\n";
            sComment += "\tprintf(\"concreteIterator Current called, position is %d\\n\",position);\n";
            sComment += "\tif ((position < 0) || (position >= arrayLength))\n";
            sComment += "\t{\n";
            sComment += "\t\tprintf(\"concreteIterator Current ERROR, outside array, size %d\\n\", arrayLength);\n";
            sComment += "\t\t// Points outside of array, flag error\n";
            sComment += "\t\treturn NULL;\n";
            sComment += "\t}\n";
            sComment += "\t// return currently pointed to list item\n";
            sComment += "\titemList = (listItem **)arrayList;\n";
            sComment += "\titem = itemList[position];\n";
            sComment += "\treturn item;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCpp(sComment, 0);

            // Write source code for C#
            sComment = "\n";
            // The C# listing imports System.Collections so that IEnumerator refers to the
            // non-generic interface that this class implements.
            sComment += "using System;\n";
            sComment += "using System.Collections;\n";
            sComment += "// NOTE: Using  System.Collections.Generic  would use the\n";
            sComment += "// generic form of IEnumerator and would fail here\n";
            sComment += "using System.Linq;\n";
            sComment += "using System.Text;\n";
            sComment += "\n";
            sComment += "// File: concreteIterator.cs\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "\tpublic class concreteIterator : IIterator, IEnumerator\n";
            sComment += "\t{\n";
            sComment += "\t\t// Local pointer to list of items\n";
            // The C# iterator keeps a reference to the array it was given and copies nothing. It
            // reads the aggregate's own array through this field.
            sComment += "\t\tpublic listItem[] _itemList;\n";
            sComment += "\n";
            sComment += "\t\t// Enumerators are positioned before the first element\n";
            sComment += "\t\t// until the first MoveNext() call.\n";
            // The field starts at -1, so a fresh iterator handed to foreach is already positioned
            // before the first element without a Reset call.
            sComment += "\t\tint position = -1;\n";
            sComment += "\n";
            sComment += "\t\t// constructor\n";
            sComment += "\t\tpublic concreteIterator(listItem[] list)\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\t// Keep local pointer to item list\n";
            sComment += "\t\t\t_itemList = list;\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// >> start, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "\t\t// These calls are an alternate way to iterate, without using foreach\n";
            sComment += "\n";
            sComment += "\t\t// Get the first object\n";
            // Same steps as the C++ First. Current is a property here, so it is read without
            // parentheses.
            sComment += "\t\tpublic object First()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tthis.Reset();       // Move to position  -1\n";
            sComment += "\t\t\tthis.MoveNext();    // Move to first item\n";
            sComment += "\t\t\treturn Current;     // Return what we are pointed at\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// Get the next object\n";
            sComment += "\t\tpublic object Next()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tif (this.MoveNext())    // Move to next item\n";
            sComment += "\t\t\t\treturn Current;     // Inside of array, return item\n";
            sComment += "\t\t\telse\n";
            sComment += "\t\t\t\treturn null;        // Outside of array, return null\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// Return if we are done or not\n";
            sComment += "\t\tpublic bool IsDone()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\t// See if positioned at or past the last item\n";
            // _itemList.Length replaces the stored count used in C++. With 5 items, IsDone is true
            // from position 4 onward.
            sComment += "\t\t\tif (position >= (_itemList.Length - 1))\n";
            sComment += "\t\t\t\treturn true;\n";
            sComment += "\t\t\telse\n";
            sComment += "\t\t\t\treturn false;\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// << end, Added calls to support Iterator pattern, 'IIterator'\n";
            sComment += "\n";
            sComment += "\t\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t\t// MoveNext  - Advances the enumerator to the next element of the collection. \n";
            sComment += "\t\tpublic bool MoveNext()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tposition++;\n";
            // MoveNext compares against the array length. Past the end it keeps increasing
            // position and keeps returning false.
            sComment += "\t\t\treturn (position < _itemList.Length);\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t\t// Reset  Sets the enumerator to its initial position, which is \n";
            sComment += "\t\t// before the first element in the collection.\n";
            sComment += "\t\tpublic void Reset()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tposition = -1;\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// Inherited from the 'IEnumerator' interface\n";
            sComment += "\t\t// Current  Gets the current element in the collection.\n";
            // Instead of testing the bounds, the generated getter catches
            // IndexOutOfRangeException. Position -1, or any position at or past Length, therefore
            // yields null instead of an exception to the caller.
            sComment += "\t\tpublic object Current\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\tget\n";
            sComment += "\t\t\t{\n";
            sComment += "\t\t\t\ttry\n";
            sComment += "\t\t\t\t{\n";
            sComment += "\t\t\t\t\t// return currently pointed to list item\n";
            sComment += "\t\t\t\t\treturn _itemList[position];\n";
            sComment += "\t\t\t\t}\n";
            sComment += "\t\t\t\tcatch (IndexOutOfRangeException)\n";
            sComment += "\t\t\t\t{\n";
            sComment += "\t\t\t\t\t// Points outside of array, flag error\n";
            sComment += "\t\t\t\t\treturn null;\n";
            sComment += "\t\t\t\t} \n";
            sComment += "\t\t\t}\n";
            sComment += "\t\t\t// set - not supported, only constructor adds items\n";
            sComment += "\t\t}\n";
            sComment += "\t}\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCSharp(sComment, 0);

            this.DoneExplainPage();

            // --------------------     Aggregate for the items to iterate on   --------------
            this.CreateExplainPage();
            // Last class page: the container that owns the items and hands out the iterator.
            AddClass("aggregate");

            sComment = "Now we create the aggregate to hold the items and to supply the appropiate ";
            sComment += "iterator for that list of items.\n";
            sComment += "\n";
            sComment += "This class supports the 'IEnumerable' interface.\nThe first feature of this class is ";
            sComment += "the constructor, where we pass in the list of items we want to iterator over.\n";
            sComment += "The next feature is a method call, GetEnumerator, that returns the Iterator that ";
            sComment += "we will use to iterate over the items.";
            this.AddDescr1(sComment);

            // In C++ the preview takes a pointer array plus a size; in C# it takes a managed array
            // that knows its own length.
            AddCodeCpp("class aggregate : IEnumerable");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  aggregate(listItem **pInArray, int iSize);");
            
            AddCodeCSharp("public class aggregate : IEnumerable");
            AddCodeCSharp("{");
            AddCodeCSharp("  public aggregate(listItem[] pInArray)");

            // Common Doxygen document comments for all code blocks
            sFileCommon = "// Pattern: Iterator\n" +
            "// Object: aggregate\n" +
            "// Purpose: Item list holder and support IEnumerable interface.\n" +
            "// Relationships: \n" +
            "//    IEnumerable interface, also standard C# supported iteration.\n" +
            "// Methods:\n" +
            "//     GetEnumerator - Returns an enumerator that iterates through a collection.\n";


            // Write source code for C++
            sComment = "\n";
            // The generated aggregate header includes concreteIterator.h because GetEnumerator is
            // declared to return that concrete type.
            sComment += "#pragma once\n";
            sComment += "\n";
            sComment += "// File: aggregate.h\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "#include \"listItem.h\"\n";
            sComment += "#include \"IEnumerator.h\"\n";
            sComment += "#include \"IEnumerable.h\"\n";
            sComment += "#include \"concreteIterator.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "class aggregate : IEnumerable\n";
            sComment += "{\n";
            sComment += "public:\n";
            sComment += "\t// Create the aggregate, passing in the array of items to keep\n";
            sComment += "\taggregate(listItem **pInArray, int iSize);\n";
            sComment += "\n";
            sComment += "\t// Inherited from the 'IEnumerable' interface\n";
            sComment += "\t// GetEnumerator - Returns an enumerator that iterates through a collection. \n";
            sComment += "\tconcreteIterator *GetEnumerator();\n";
            sComment += "\n";
            sComment += "private:\n";
            sComment += "\t// Private copy of all list items\n";
            // The generated header keeps the caller's pointer array, its size, and one cached
            // iterator pointer. The constructor below stores the pointer as given.
            sComment += "\tlistItem **_itemList;\n";
            sComment += "\tint _size;\n";
            sComment += "\tconcreteIterator *oEnum;\n";
            sComment += "};\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            sComment += "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "\n";
            sComment += "// File: aggregate.cpp\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "#include \"listItem.h\"\n";
            sComment += "#include \"aggregate.h\"\n";
            sComment += "#include \"concreteIterator.h\"\n";
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            sComment += "\n";
            sComment += "// Create the aggregate, passing in the array of items to keep\n";
            // The generated constructor sets oEnum to NULL. That is what lets GetEnumerator tell
            // the first call apart from later calls.
            sComment += "aggregate::aggregate(listItem **pInArray, int iSize)\n";
            sComment += "{\n";
            sComment += "\t// Use the original data, do not make a copy\n";
            sComment += "\tprintf(\"aggregate constructor called, array size of %d\\n\",iSize);\n";
            sComment += "\t_itemList = pInArray;\n";
            sComment += "\t_size = iSize;\n";
            sComment += "\toEnum = NULL;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// Inherited from the 'IEnumerable' interface\n";
            sComment += "// GetEnumerator - Returns an enumerator that iterates through a collection. \n";
            sComment += "concreteIterator *aggregate::GetEnumerator()\n";
            sComment += "{\n";
            sComment += "\tprintf(\"aggregate GetEnumerator called\\n\");\n";
            sComment += "\t// Return the iterator of our aggregated list of items\n";
            // The generated GetEnumerator creates the concreteIterator only on the first call and
            // returns that same object every time after. Both loops in the C++ test program
            // therefore share one iterator.
            sComment += "\tif (oEnum == NULL)\n";
            sComment += "\t{\n";
            sComment += "\t\toEnum = (new concreteIterator(_itemList, _size));\n";
            sComment += "\t}\n";
            sComment += "\treturn oEnum;\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "} // namespace Patterns\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCpp(sComment, 0);

            // Write source code for C#
            sComment = "\n";
            sComment += "using System;\n";
            sComment += "using System.Collections;\n";
            sComment += "// NOTE: Using  System.Collections.Generic  would use the\n";
            sComment += "// generic form of IEnumerator and would fail here\n";
            sComment += "using System.Linq;\n";
            sComment += "using System.Text;\n";
            sComment += "\n";
            sComment += "// File: aggregate.cs\n";
            sComment += sFileCommon;
            sComment += "\n";
            sComment += "namespace Patterns\n";
            sComment += "{\n";
            // The C# aggregate implements the library's non-generic IEnumerable, which is what
            // allows the foreach in the test program.
            sComment += "\tpublic class aggregate : IEnumerable\n";
            sComment += "\t{\n";
            sComment += "\t\t// Private copy of all list items\n";
            sComment += "\t\tprivate listItem[] _itemList;\n";
            sComment += "\n";
            sComment += "\t\t// Create the aggregate, passing in the array of items to keep\n";
            sComment += "\t\tpublic aggregate(listItem[] pInArray)\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\t// Allocate appropiate sized array\n";
            // The generated C# constructor copies the element references into a new array of the
            // same length. Replacing a slot in the caller's array later does not affect the
            // aggregate, but both arrays point at the same listItem objects.
            sComment += "\t\t\t_itemList = new listItem[pInArray.Length];\n";
            sComment += "\n";
            sComment += "\t\t\t// Move from input array to local array\n";
            sComment += "\t\t\tfor (int i = 0; i < pInArray.Length; i++)\n";
            sComment += "\t\t\t{\n";
            sComment += "\t\t\t\t_itemList[i] = pInArray[i];\n";
            sComment += "\t\t\t}\n";
            sComment += "\t\t}\n";
            sComment += "\n";
            sComment += "\t\t// Inherited from the 'IEnumerable' interface\n";
            sComment += "\t\t// GetEnumerator - Returns an enumerator that iterates through a collection.\n";
            sComment += "\t\tpublic IEnumerator GetEnumerator()\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\t// Return the iterator of our aggregated list of items\n";
            // Unlike the C++ version, each C# call returns a new iterator starting at -1, so two
            // walks over the same aggregate do not share a position.
            sComment += "\t\t\treturn new concreteIterator(_itemList);\n";
            sComment += "\t\t}\n";
            sComment += "\t}\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCSharp(sComment, 0);

            this.DoneExplainPage();

            // --------------------     A quick summary   --------------
            this.CreateExplainPage();

            // This summary page adds only a description, with no class name, code previews or
            // source.
            sComment = "The iterator pattern consists of two main types of classes.\n";
            sComment += "\n";
            sComment += "The first class is the aggregate. This holds the actual data and also knows ";
            sComment += "enough about the data to increment through a list and to return an indexed ";
            sComment += "item from that list.\n";
            sComment += "\n";
            sComment += "The second class is the iterator.  ";
            sComment += "This class has all the methods to step through the iteration.\n";
            sComment += "\n";
            sComment += "Iterator - Increment through a list";
            this.AddDescr1(sComment);
            this.DoneExplainPage();

            // --------------------     make an application to test it with   --------------
            this.CreateExplainPage();

            // The test page adds no class name. Its previews show only the signature of main and
            // "..." because the full programs are in the source listings.
            sComment = "* Now we create a small test fragment so we can walk through the ";
            sComment += "pattern to see how it works.\n";
            sComment += "\n";
            this.AddDescr1(sComment);

            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            // Write source code for C++
            sComment = "\n";
            sComment += "#include <stdio.h>\n";
            sComment += "#include <TCHAR.h>\n";
            sComment += "\n";
            sComment += "#include \"listItem.h\"\n";
            sComment += "#include \"aggregate.h\"\n";
            sComment += "#include \"concreteIterator.h\"\n";
            sComment += "\n";
            sComment += "using namespace Patterns;\n";
            sComment += "\n";
            sComment += "int _tmain(int argc, _TCHAR* argv[])\n";
            sComment += "{\n";
            sComment += "\t// Our list to be used in the iteration\n";
            // The generated program uses a fixed-size array of five pointers. The same constant is
            // passed to the aggregate as its size, so the two stay in step.
            sComment += "\tconst int kNumItems = 5;\n";
            sComment += "\tlistItem\t*peopleList[kNumItems];\n";
            sComment += "\n";
            sComment += "\tpeopleList[0] = new listItem(\"Darth\", \"Vader\");\n";
            sComment += "\tpeopleList[1] = new listItem(\"Clark\", \"Kent\");\n";
            sComment += "\tpeopleList[2] = new listItem(\"Fred\", \"Flintstone\");\n";
            sComment += "\tpeopleList[3] = new listItem(\"Wilma\", \"Flintstone\");\n";
            sComment += "\tpeopleList[4] = new listItem(\"Betty\", \"Rubble\");\n";
            sComment += "\n";
            sComment += "\t// make a list, aggregate, to contain out list of items\n";
            // The generated aggregate keeps this array pointer as given, so peopleList must stay
            // alive while the aggregate is in use.
            sComment += "\taggregate *aggregateList = new aggregate(peopleList, kNumItems);\n";
            sComment += "\n";
            sComment += "\t// Step through the list\n";
            sComment += "\t// foreach methods are allowed since we support IEnumerator\n";
            sComment += "\tprintf(\"Using foreach methods...\\n\");\n";
            sComment += "\tIEnumerator *enumerator;\n";
            sComment += "\tlistItem *item;\n";
            // On this first call the generated aggregate creates its iterator, already at -1. The
            // loop that follows keeps calling MoveNext and printing Current until MoveNext returns
            // false at position 5.
            sComment += "\tenumerator = (IEnumerator *)aggregateList->GetEnumerator();\n";
            sComment += "\tenumerator->Reset();\t\t// Reset to position -1\n";
            sComment += "\twhile (enumerator->MoveNext())\n";
            sComment += "\t{\n";
            sComment += "\t\titem = (listItem *)enumerator->Current();\n";
            sComment += "\t\t// Print what we have found\n";
            sComment += "\t\tprintf(\"%s %s\\n\",item->firstName,item->lastName);\n";
            sComment += "\t}\n";
            sComment += "\n";
            sComment += "\t// Using Iterator patterns method calls, not as easy as foreach\n";
            sComment += "\tlistItem *pI = NULL;\n";
            sComment += "\tIIterator *oEnum = NULL;\n";
            sComment += "\tprintf(\"\\nUsing Iterator pattern calls...\\n\");\n";
            // This second GetEnumerator call returns the same cached iterator, now at position 5.
            // First works anyway because it calls Reset before MoveNext, so the loop prints all
            // five names again.
            sComment += "\toEnum = (IIterator *)aggregateList->GetEnumerator();\n";
            sComment += "\tpI = (listItem *)oEnum->First();\n";
            sComment += "\twhile (pI != NULL)\n";
            sComment += "\t{\n";
            sComment += "\t\tprintf(\"%s %s\\n\",pI->firstName, pI->lastName);\n";
            sComment += "\t\tpI = (listItem *)oEnum->Next();\n";
            sComment += "\t}\n";
            sComment += "\n";
            sComment += "\t// Wait for user to signal they are done\n";
            sComment += "\tprintf(\"\\nPress an key to quit...\");\n";
            sComment += "\tgetchar();\n";
            sComment += "\treturn 0;\n";
            sComment += "}\n";
            sComment += "\n";
            AddSrcCpp(sComment, 0);

            // Write source code for C#
            sComment = "\n";
            // The C# test program imports only System.Collections.Generic. It never names
            // IEnumerator itself, only the aggregate and concreteIterator types.
            sComment += "using System;\n";
            sComment += "using System.Collections.Generic;\n";
            sComment += "using System.Linq;\n";
            sComment += "using System.Text;\n";
            sComment += "\n";
            sComment += "using Patterns;\n";
            sComment += "\n";
            sComment += "namespace App_Iterator\n";
            sComment += "{\n";
            sComment += "\tclass Program\n";
            sComment += "\t{\n";
            sComment += "\t\tstatic void Main(string[] args)\n";
            sComment += "\t\t{\n";
            sComment += "\t\t\t// Our list to be used in the iteration\n";
            sComment += "\t\t\tlistItem[] peopleList = new listItem[5]\n";
            sComment += "\t\t\t{\n";
            sComment += "\t\t\t\tnew listItem(\"Darth\", \"Vader\"),\n";
            sComment += "\t\t\t\tnew listItem(\"Clark\", \"Kent\"),\n";
            sComment += "\t\t\t\tnew listItem(\"Fred\", \"Flintstone\"),\n";
            sComment += "\t\t\t\tnew listItem(\"Wilma\", \"Flintstone\"),\n";
            sComment += "\t\t\t\tnew listItem(\"Betty\", \"Rubble\")\n";
            sComment += "\t\t\t};\n";
            sComment += "\n";
            sComment += "\t\t\t// make a list, aggregate, to contain out list of items\n";
            sComment += "\t\t\taggregate aggregateList = new aggregate(peopleList);\n";
            sComment += "\n";
            sComment += "\t\t\t// >>>>>>>>> Use IEnumerator  interface and foreach >>>>\n";
            sComment += "\t\t\t// Step through the list\n";
            sComment += "\t\t\t// foreach is allowed since we support IEnumerator\n";
            sComment += "\t\t\tConsole.WriteLine(\"Using foreach...\");\n";
            // foreach asks the aggregate for its enumerator, then calls MoveNext and reads Current
            // until MoveNext returns false. Each object is cast to listItem, which matches because
            // the array holds only listItem instances.
            sComment += "\t\t\tforeach (listItem p in aggregateList)\n";
            sComment += "\t\t\t{\n";
            sComment += "\t\t\t\t// Print what we have found\n";
            sComment += "\t\t\t\tConsole.WriteLine(p.firstName + \" \" + p.lastName);\n";
            sComment += "\t\t\t}\n";
            sComment += "\t\t\t// <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\n";
            sComment += "\t\t\t  \n";
            sComment += "\t\t\t  \n";
            sComment += "\t\t\t// >>>>>>>>> Use IIterator  interface >>>>>>>>>>>>>>>>>>>\n";
            sComment += "\t\t\t// Using Iterator patterns method calls\n";
            sComment += "\t\t\tlistItem pI;\n";
            sComment += "\t\t\tconcreteIterator oEnum;\n";
            sComment += "\t\t\tConsole.WriteLine(\"\\nUsing Iterator pattern calls...\");\n";
            // The cast is needed because GetEnumerator returns IEnumerator, which has no First or
            // Next. This call yields a new iterator, separate from the one foreach used.
            sComment += "\t\t\toEnum = (concreteIterator)aggregateList.GetEnumerator();\n";
            sComment += "\t\t\tpI = (listItem)oEnum.First();\n";
            // The loop ends when Next returns null past the end. It would also stop early if the
            // array held a null entry, since First or Next would return that null.
            sComment += "\t\t\twhile (pI != null)\n";
            sComment += "\t\t\t{\n";
            sComment += "\t\t\t\tConsole.WriteLine(pI.firstName + \" \" + pI.lastName);\n";
            sComment += "\t\t\t\tpI = (listItem)oEnum.Next();\n";
            sComment += "\t\t\t}\n";
            sComment += "\t\t\t// <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\n";
            sComment += "\n";
            sComment += "\t\t\t// Wait for user to signal they are done\n";
            sComment += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            sComment += "\t\t\tConsole.ReadKey();\n";
            sComment += "\t\t}\n";
            sComment += "\t}\n";
            sComment += "}\n";
            sComment += "\n";
            sComment += "// ==========================================\n";
            AddSrcCSharp(sComment, 0);

            // Closes the last of the eight explain pages; the watch pages are built by the next
            // method.
            this.DoneExplainPage();
        }

        // ------------------------    Build the steps used to walk through the application
        // ------
        private void MakeWatchPages()
        {
            // The watch counter is zeroed here just as the explain counter is in MakeExplainPages,
            // so the two counts stay independent.
            this._iNumWatchSteps = 0;

            // --------------------     Make the aggregate to iterate over   --------------
            this.CreateWorkPage();
            // The description is passed in pieces across several calls. The first piece ends in
            // blank lines and the next piece ends in a space before the last one, so each piece
            // carries its own spacing.
            this.AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
            this.AddDescr1("First we need to make an aggregate, this has the data that we will be ");
            this.AddDescr1("iterating through.");

            // The watch pages add only AddCodeCpp lines; none of them adds C# lines or full
            // source. The blank "  " line leaves a visible gap between the declaration and the
            // comment in the snippet.
            AddCodeCpp("charAggregate   *oCharAggre;");
            AddCodeCpp("  ");
            AddCodeCpp("// Make the 'data' aggregate object we want to interate on");
            AddCodeCpp("oCharAggre = new charAggregate();");
            
            this.DoneWorkPage();

            // --------------------     Make an iterator and register the aggregate into it
            // ------
            this.CreateWorkPage();
            this.AddDescr1("WATCHING IT WORK - step 2\n\n");
            this.AddDescr1("Create the 'iterator' object and then register the aggregate with it.\n\n");
            this.AddDescr1("This ties the data to be iterated through with the object that will iterate ");
            this.AddDescr1("through it.");

            AddCodeCpp("// Create the Iterator");
            // This step's snippet builds the iterator empty and then attaches the aggregate with a
            // separate registerAggregate call, instead of passing data to the constructor.
            AddCodeCpp("oIter = new concreteIterator();");
            AddCodeCpp("// Register the data with the Iterator");
            AddCodeCpp("oIter->registerAggregate(oCharAggre);");
            
            this.DoneWorkPage();

            // --------------------     Iterate through the aggregate using the pattern interfaces
            // ------
            this.CreateWorkPage();
            this.AddDescr1("WATCHING IT WORK - step 3\n\n");
            this.AddDescr1("Iterate through the data.\n\n");
            this.AddDescr1("Walk into the calls and see the iterator working.  We point to the first ");
            this.AddDescr1("element, then we loop using the 'next' call until 'isDone' says we are done.");

            // In the snippet loop, first positions the iterator, isDone is tested before each
            // pass, currentItem reads the element, and next advances. The element is read before
            // next is called.
            AddCodeCpp("oIter->first();   // Start at first element");
            AddCodeCpp("while (!oIter->isDone())  // Loop to the end");
            AddCodeCpp("{");
            AddCodeCpp("   // Get the current element");
            AddCodeCpp("   ele = oIter->currentItem();");
            AddCodeCpp("   oIter->next();  // Bump to the next element");
            AddCodeCpp("}");
            this.DoneWorkPage();

            // -------------------- ---------------------
            this.CreateWorkPage();

            // A separate local from the one in MakeExplainPages. It is used only to build the
            // results page.
            string sComment;

            // The expected output follows the two test programs in order: the foreach pass, then
            // the pattern-call pass, each printing the five names in array order and ending with
            // the quit prompt.
            sComment = "WATCHING IT WORK - results\n";
            sComment += "\n";
            sComment += "Using foreach...\n";
            sComment += "Darth Vader\n";
            sComment += "Clark Kent\n";
            sComment += "Fred Flintstone\n";
            sComment += "Wilma Flintstone\n";
            sComment += "Betty Rubble\n";
            sComment += "\n";
            sComment += "Using Iterator pattern calls...\n";
            sComment += "Darth Vader\n";
            sComment += "Clark Kent\n";
            sComment += "Fred Flintstone\n";
            sComment += "Wilma Flintstone\n";
            sComment += "Betty Rubble\n";
            sComment += "\n";
            sComment += "Press an key to quit...\n";
            sComment += "\n";
            this.AddDescr1(sComment);

            // Closes the fourth and final watch page.
            this.DoneWorkPage();
        }
    }
}
