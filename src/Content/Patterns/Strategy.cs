/*
 * Builds the content of a Strategy pattern lesson on top of PatternBase. The constructor fills the
 * inherited text fields and the picture, calls MakeExplainPages and then MakeWatchPages, and
 * finally derives _NumOfSteps from the two page counters those methods reset. Each page is a
 * Create call, then Add calls, then the matching Done call. The Add calls supply description text,
 * short parallel C++ and C# snippets, and full C++ and C# source listings built as strings one
 * line at a time. The listings describe a base strategy, an array strategy, a linked list
 * strategy, a context that selects one of them, and a test program. They are only text here:
 * nothing in them is compiled or run, and the results page shows their expected console output as
 * fixed text.
 */
using System;
using System.Windows;

namespace PatternExpert.Content.Patterns
{
    // The "Strategy" pattern has both the base strategy class 
    // and mutiple strategies that derive from the base class.

    // Here we will create a simple implementation.
    // We will have the two strategies accumulate integers in either an array 
    // or a linked list.

    // This design ensures we can enhance the system by adding new
    // implementations but we maintain the ability to continue to support the
    // other implementation too.

    // ======================================================================

    class Strategy : PatternBase
    {
        // Constructor simply hooks up the pointers to our description and diagram
        public Strategy()
        {
            // None of these fields is declared in this class, so they are inherited from
            // PatternBase. _Header and _ToolTip are short labels, while _title, _what and _phrase
            // carry the heading and one-line summaries of the lesson.
            _Header = "Strategy";
            _ToolTip = "Pattern: Strategy - Select between multiple implementations to accomplish the same thing.";
            _title = "Strategy";
            _what = "Strategy - More than one way to do anything.";
            _phrase = "Select between multiple strategies (classes) to accomplish the same thing.";
            // _why is built up by concatenation. The leading tab indents only the first paragraph.
            // Each paragraph ends with one line feed and is followed by a second one, which leaves
            // one empty line before the next paragraph starts. Pieces that continue a sentence end
            // with a space so words do not run together.
            _why = "\tTo make it easy to test out a new implemention and still keep our application ";
            _why += "fully operational, we can add a stragegy class and put the old and the new ";
            _why += "stragegy in it." + "\x0A";
            _why += "\x0A";
            _why += "We can then continue using the original implementation and for debugging and ";
            _why += "comparisons we can switch to the new one and back to the original one." + "\x0A";
            _why += "\x0A";
            _why += "Say our application has a fixed size array to hold a specific number of values. ";
            _why += "The new implemention is more flexible and uses a linked list to handle any number ";
            _why += "of values instead of only a specific number of them." + "\x0A";
            _why += "\x0A";
            _why += "We can use the strategy pattern to get the new implementation up to the same ";
            _why += "level as the original, and we are free to do major changes as we go without ";
            _why += "impacting the older code that use the original implemention.";

            // The diagram image is taken from the project's resources under the name Strategy.
            _Picture = PatternExpert.Properties.Resources.Strategy;

            // Both page builders must run before _NumOfSteps is computed. Each builder resets its
            // own counter to zero at its start and then calls only the base page helpers, so the
            // sum reads whatever count those helpers leave after this lesson's pages exist. The
            // fixed 2 in that sum is added on top of both counters.
            MakeExplainPages();
            MakeWatchPages();

            // *** Make sure this is kept the same as the number of Explain pages and Watch pages.
            // Update this everytime you add or remove a page. 
            // It is used to show 'how many pages are done' by the user. It should show 100% at 
            // the end when the user has read all pages.

            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        // =====================================================================

        private void MakeExplainPages()
        {
            // The counter starts at zero here. Every call between this reset and the end of the
            // method is a base helper, so any explain page count the constructor later reads comes
            // from those helpers.
            _iNumExplainSteps = 0;

            // Every page in this method is opened with CreateExplainPage and closed with
            // DoneExplainPage. All Add calls sit between such a pair, and pairs never nest. A new
            // page should keep that same shape.
            CreateExplainPage();

            // The base class name is registered for the first page. The two subclasses are added
            // later with AddSubClass, naming "strategy" as their parent.
            AddClass("strategy");

            // The descriptions use "\n" while the listings use "\x0A". In C# both are the same
            // line feed character, so the two spellings can be mixed freely.
            String sDescr = "We first specify the strategy base class.\n";
            sDescr += "\n";
            sDescr += "This class has all the APIs needed to match our existing strategy, implementation. The new strategy will also support these same APIs.\n";
            sDescr += "Of course the new strategy may have additional new APIs as well.";
            AddDescr1(sDescr);
            // Each AddCodeCpp or AddCodeCSharp call adds a single line of the short snippet for
            // that language. The C++ and C# snippets are kept line for line in parallel.
            AddCodeCpp("class strategy");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  strategy(void);");
            AddCodeCpp("  ~strategy(void);");
            AddCodeCSharp("public class strategy");
            AddCodeCSharp("{");
            AddCodeCSharp("  public strategy()");

            // sSrc is reused for every full listing in this method. Each new listing starts with a
            // plain assignment rather than +=, which drops the previous text, and that assignment
            // puts an empty line at the top of the listing.
            string sSrc;

            // Make a common comment
            string sComment = "// Pattern: Strategy" + "\x0A";
            // The header comment block is built once per generated class. It is inserted into the
            // C++ header, the C++ source and the C# listing, so one edit here changes the header
            // comment in all three places.
            sComment += "// Object: strategy" + "\x0A";
            sComment += "// Purpose: Base class for all strategy objects." + "\x0A";
            sComment += "// Relationships: Base, so none." + "\x0A";
            sComment += "// Methods:" + "\x0A";
            sComment += "//     add - Test routine that all strategies support" + "\x0A";
            sComment += "//     get - Test routine that all strategies support" + "\x0A";
            sComment += "//     getNum - Test routine that all strategies support" + "\x0A";

            // The C++ listing for the base class joins the header text and the source file text
            // into one string. The two are separated by a line of equals signs.
            sSrc = "\x0A";
            sSrc += "#pragma once" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategy.h" + "\x0A";
            // After the comment block, a separate line feed leaves an empty line before the
            // namespace line.
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "class strategy" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "public:" + "\x0A";
            sSrc += "\tstrategy(void);" + "\x0A";
            sSrc += "\t~strategy(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Common functions among all Strategies ------" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Add a new element" + "\x0A";
            // In the generated C++, add and get are pure virtual, which means the C++ strategy
            // class cannot be created on its own and each derived class must define both. getNum
            // is not virtual; it returns the protected iNum that the derived add methods keep up
            // to date.
            sSrc += "\tvirtual void add(int iVal) = 0;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Get an indexed element" + "\x0A";
            sSrc += "\tvirtual int get(int iIndex) = 0;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Get number of elements" + "\x0A";
            sSrc += "\tint getNum(void) { return iNum; }" + "\x0A";
            sSrc += "\x0A";
            sSrc += "protected:" + "\x0A";
            sSrc += "\tint iNum;" + "\x0A";
            sSrc += "};" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            sSrc += "\x0A";

            // The source file part is appended to the same sSrc as the header part, so AddSrcCpp
            // receives both files as one listing.
            sSrc += "// File: strategy.cpp" + "\x0A";
            // The extra line feed leaves a blank line between the header comment and the
            // include.
            sSrc += sComment + "\x0A";
            sSrc += "#include \"strategy.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategy::strategy(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated base constructor starts the count at zero. Neither C++ derived
            // constructor touches iNum, so every strategy begins at zero and only its add method
            // changes the count.
            sSrc += "\tiNum = 0;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategy::~strategy(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            // The C++ listing is handed over only once it is complete. The C# listing for the same
            // class follows as a separate string.
            AddSrcCpp(sSrc, 0);

            // In the C# version, add has an empty body and get returns 0. Since neither is
            // abstract, the C# strategy class is a concrete class that the two derived classes
            // override.
            sSrc = "\x0A";
            sSrc += "using System;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategy.cs" + "\x0A";
            sSrc += sComment + "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tpublic class strategy" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tpublic strategy()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            // The explicit zero in the generated C# constructor matches the C++ one; a C# int
            // field would start at 0 anyway.
            sSrc += "\t\t\tiNum = 0;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Common functions among all Strategies ------" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Add a new element" + "\x0A";
            sSrc += "\t\tpublic virtual void add(int iVal)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Get an indexed element" + "\x0A";
            sSrc += "\t\tpublic virtual int get(int iIndex)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\treturn 0;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Get number of elements" + "\x0A";
            sSrc += "\t\tpublic int getNum() " + "\x0A";
            sSrc += "\t\t{ " + "\x0A";
            sSrc += "\t\t\treturn iNum; " + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\tprotected int iNum;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCSharp(sSrc, 0);

            // This closes the first page, which holds the base class name, its description, its
            // snippets and both full listings.
            DoneExplainPage();

            // ==================================================================

            CreateExplainPage();

            // The second page carries only a description and snippets. It adds no class and no
            // full listing.
            sDescr = "Add in the common functions, to the base class, for all strategies.\n";
            sDescr += "\n";
            sDescr += "Of course the functions in the base class will be over-ridden in the ";
            sDescr += "derived classes, so make these functions 'virtual'.\n";
            sDescr += "\n";
            sDescr += "For our example, these are 'add', 'get', and 'getNum'.";
            AddDescr1(sDescr);
            AddCodeCpp("void add(int iVal); // Add a new element");
            AddCodeCpp(" ");
            AddCodeCpp("int get(int iIndex); // Get an indexed element");
            AddCodeCpp(" ");
            AddCodeCpp("int getNum(void);  // Get number of elements");
            AddCodeCSharp("public virtual void add(int iVal) ... // Add a new element");
            AddCodeCSharp(" ");
            AddCodeCSharp("public virtual int get(int iIndex) ... // Get an indexed element");
            AddCodeCSharp(" ");
            AddCodeCSharp("public int getNum() ...  // Get number of elements");

            DoneExplainPage();

            // ===================================================================

            CreateExplainPage();

            // The arguments are the new class name, the name of the base class the generated code
            // derives from, and an empty third argument.
            AddSubClass("strategyArray", "strategy", "");

            // The third page repeats the pattern of the first: a description, parallel snippets, a
            // new header comment block, then the full C++ and C# listings for the array strategy.
            sDescr = "We will now add two strategies that we will use here. The fist is 'strategyArray'.\n";
            sDescr += "\n";
            sDescr += "We subclass the base 'strategy' class to make our two strategies.\n";
            sDescr += "The first strategy uses an 'array', the second one uses a 'linked list'.";
            AddDescr1(sDescr);
            AddCodeCpp("class strategyArray : public strategy");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  strategyArray(void);");
            AddCodeCpp("  ~strategyArray(void);");
            AddCodeCSharp("public class strategyArray : strategy");
            AddCodeCSharp("{");
            AddCodeCSharp("  public strategyArray() ...");

            // Make a common comment
            sComment = "// Pattern: Strategy" + "\x0A";
            // sComment is overwritten, not appended to, so the block describes only strategyArray.
            // Every listing built after this point uses the new text until sComment is replaced
            // again.
            sComment += "// Object: strategyArray" + "\x0A";
            sComment += "// Purpose: Strategy implemented using an array" + "\x0A";
            sComment += "// Relationships: Derived from the 'strategy' base class" + "\x0A";
            sComment += "// Methods:" + "\x0A";
            sComment += "//     add - Test routine that all strategies support" + "\x0A";
            sComment += "//     get - Test routine that all strategies support" + "\x0A";
            sComment += "//     getNum - Test routine that all strategies support" + "\x0A";

            sSrc = "\x0A";
            sSrc += "#pragma once" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyArray.h" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "#include \"strategy.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "class strategyArray : public strategy" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "public:" + "\x0A";
            sSrc += "\tstrategyArray(void);" + "\x0A";
            sSrc += "\t~strategyArray(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Add a new element" + "\x0A";
            sSrc += "\tvoid add(int iVal);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Get an indexed element" + "\x0A";
            sSrc += "\tint get(int iIndex);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "private:" + "\x0A";
            sSrc += "\t// In this implementation, we know there will NEVER be more than 10 elements" + "\x0A";
            // The generated header sizes the array with the kMaxArray macro, so storage is fixed
            // at ten ints. The same value also bounds the constructor loop and the index check in
            // get.
            sSrc += "#define\tkMaxArray\t10" + "\x0A";
            sSrc += "\tint\t\tiVals[kMaxArray];" + "\x0A";
            sSrc += "};" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            sSrc += "\x0A";
            sSrc += "#include <stdlib.h>" + "\x0A";
            sSrc += "#include <stdio.h>" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyArray.cpp" + "\x0A";
            sSrc += sComment + "\x0A";
            sSrc += "#include \"strategyArray.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategyArray::strategyArray(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\tint i;" + "\x0A";
            sSrc += "\t// In this implementation, we know there will NEVER be more than 10 elements" + "\x0A";
            // The generated constructor zeroes all ten slots, so any slot that has not yet been
            // written reads back as 0.
            sSrc += "\tfor (i=0; i < kMaxArray; i++)" + "\x0A";
            sSrc += "\t\tiVals[i] = 0;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategyArray::~strategyArray(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// Add a new element" + "\x0A";
            sSrc += "void strategyArray::add(int iVal)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The doubled backslash puts a backslash and an n into the generated text. The C++
            // compiler then reads that as the newline escape inside printf's format string, which
            // gives the output line "strategyArray add 1" for a value of 1.
            sSrc += "\tprintf(\"strategyArray add %d \\n\", iVal);" + "\x0A";
            sSrc += "\t// Definition of this strategy is that all new items are added to the end" + "\x0A";
            // The generated add stores at index iNum and then increments iNum, so values go to the
            // end in call order. For example, add(1), add(2), add(3) leave 1, 2, 3 in slots 0 to 2
            // and iNum at 3.
            sSrc += "\tiVals[iNum] = iVal;" + "\x0A";
            sSrc += "\tiNum++;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// Get an indexed element" + "\x0A";
            sSrc += "int strategyArray::get(int iIndex)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated get checks the index against the capacity kMaxArray, not against iNum.
            // With three values stored, get(5) returns the zeroed slot value 0, while get(10) or
            // get(-1) returns -1.
            sSrc += "\tif ((iIndex >= 0) && (iIndex < kMaxArray))" + "\x0A";
            sSrc += "	{" + "\x0A";
            sSrc += "		printf(\"strategyArray get returns %d \\n\", iVals[iIndex]);" + "\x0A";
            sSrc += "		return iVals[iIndex];" + "\x0A";
            sSrc += "	}" + "\x0A";
            sSrc += "	return -1;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCpp(sSrc, 0);

            sSrc = "\x0A";
            sSrc += "\x0A";
            sSrc += "using System;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyArray.cs" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tpublic class strategyArray : strategy" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tpublic strategyArray()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\tint i;" + "\x0A";
            // kMaxArray is an instance field with an initializer, and C# runs field initializers
            // before the constructor body. This guarantees it is already 10 when the generated
            // constructor allocates iVals.
            sSrc += "\t\t\tiVals = new int[kMaxArray];" + "\x0A";
            sSrc += "\t\t\t// In this implementation, we know there will NEVER be more than 10 elements" + "\x0A";
            sSrc += "\t\t\tfor (i=0; i < kMaxArray; i++)" + "\x0A";
            sSrc += "\t\t\t\tiVals[i] = 0;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Add a new element" + "\x0A";
            sSrc += "\t\tpublic override void add(int iVal)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\t// Definition of this strategy is that all new items are added to the end" + "\x0A";
            // The C# add writes its console line before storing the value, as the C++ one does
            // with printf. Both therefore produce the same "strategyArray add" lines as the
            // results page.
            sSrc += "\t\t\tConsole.WriteLine(\"strategyArray add \" + iVal.ToString());" + "\x0A";
            sSrc += "\t\t\tiVals[iNum] = iVal;" + "\x0A";
            sSrc += "\t\t\tiNum++;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Get an indexed element" + "\x0A";
            sSrc += "\t\tpublic override int get(int iIndex)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            // The C# get applies the same capacity check as the C++ one. An index from 0 to 9
            // returns the stored value or 0, and any other index returns -1.
            sSrc += "\t\t\tif ((iIndex >= 0) && (iIndex < kMaxArray))" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\tConsole.WriteLine(\"strategyArray get returns \" + iVals[iIndex].ToString());" + "\x0A";
            sSrc += "\t\t\t\treturn iVals[iIndex];" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\t\t\treturn -1;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// In this implementation, we know there will NEVER be more than 10 elements" + "\x0A";
            // In the C# listing, kMaxArray is a private instance field rather than a constant or
            // macro, but it holds the same ten.
            sSrc += "\t\tprivate\tint kMaxArray = 10;" + "\x0A";
            sSrc += "\t\tprivate int[] iVals;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCSharp(sSrc, 0);

            DoneExplainPage();

            // =================================================================

            CreateExplainPage();

            // The fourth page mirrors the third for the linked list strategy, again naming
            // "strategy" as the parent.
            AddSubClass("strategyList", "strategy", "");

            sDescr = "We will now add the second strategy, 'strategyList'. \n";
            sDescr += "\n";
            sDescr += "We subclass the base 'strategy' class to make our two strategies.\n";
            sDescr += "The first strategy uses an 'array', the second one uses a 'linked list'.";
            AddDescr1(sDescr);
            AddCodeCpp("class strategyList : public strategy");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  strategyList(void);");
            AddCodeCpp("  ~strategyList(void);");
            AddCodeCSharp("public class strategyList : strategy");
            AddCodeCSharp("{");
            AddCodeCSharp("  public strategyList() ...");

            // Make a common comment
            sComment = "// Pattern: Strategy" + "\x0A";
            // sComment is replaced again, so the listings built below carry the strategyList block
            // instead of the strategyArray one.
            sComment += "// Object: strategyList" + "\x0A";
            sComment += "// Purpose: Strategy implemented using a list" + "\x0A";
            sComment += "// Relationships: Derived from the 'strategy' base class" + "\x0A";
            sComment += "// Methods:" + "\x0A";
            sComment += "//     add - Test routine that all strategies support" + "\x0A";
            sComment += "//     get - Test routine that all strategies support" + "\x0A";
            sComment += "//     getNum - Test routine that all strategies support" + "\x0A";

            sSrc = "\x0A";
            sSrc += "#pragma once" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyList.h" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "#include \"strategy.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "class strategyList : public strategy" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "public:" + "\x0A";
            sSrc += "\tstrategyList(void);" + "\x0A";
            sSrc += "\t~strategyList(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Add a new element" + "\x0A";
            sSrc += "\tvoid add(int iVal);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Get an indexed element" + "\x0A";
            sSrc += "\tint get(int iIndex);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "private:" + "\x0A";
            // The generated node type holds one value and a pointer to the next node. mList points
            // at the first node, and 0 stands for an empty list.
            sSrc += "\ttypedef struct RecList {" + "\x0A";
            sSrc += "\t\tint iVal;" + "\x0A";
            sSrc += "\t\tRecList\t*next;" + "\x0A";
            sSrc += "\t}RecList;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\tRecList *mList;" + "\x0A";
            sSrc += "};" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            sSrc += "\x0A";

            sSrc += "#include <stdlib.h>" + "\x0A";
            sSrc += "#include <stdio.h>" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyList.cpp" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "#include \"strategyList.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategyList::strategyList(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated constructor starts with an empty list. The first add relies on mList
            // being 0 to make its new node the head.
            sSrc += "\tmList = 0;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "strategyList::~strategyList(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated destructor saves the current head in rec before moving mList to the
            // next node. This is needed because freeing a node first would lose its next pointer.
            // Nodes come from malloc, so they are released with free.
            sSrc += "\tRecList *rec;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\twhile (mList != 0)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\trec = mList;" + "\x0A";
            sSrc += "\t\tmList = mList->next;" + "\x0A";
            sSrc += "\t\tfree(rec);" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// Add a new element" + "\x0A";
            sSrc += "void strategyList::add(int iVal)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\tRecList *rec, *wk;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\tprintf(\"strategyList add %d \\n\", iVal);" + "\x0A";
            // The generated add allocates one node per value. Setting next to 0 marks the new node
            // as the end of the list.
            sSrc += "\trec = (RecList *)malloc(sizeof(RecList));" + "\x0A";
            sSrc += "\trec->iVal = iVal;" + "\x0A";
            sSrc += "\trec->next = 0;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t// Definition of this strategy is that all new items are added to the end" + "\x0A";
            // On an empty list the new node becomes the head. Otherwise the walk starts at the
            // head and stops at the node whose next is 0, then links the new node there. For a
            // third value, the walk moves from the head to the second node and links after it, so
            // appending costs one step per existing node beyond the first.
            sSrc += "\tif (mList == 0)" + "\x0A";
            sSrc += "\t\tmList = rec;" + "\x0A";
            sSrc += "\telse" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\twk = mList;" + "\x0A";
            sSrc += "\t\twhile (wk->next != 0)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\twk = wk->next;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\t\twk->next = rec;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            // iNum is counted separately from the nodes and rises by one per add. This keeps
            // getNum in the base class matching the node count.
            sSrc += "\tiNum++;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// Get an indexed element" + "\x0A";
            sSrc += "int strategyList::get(int iIndex)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\tint i;" + "\x0A";
            sSrc += "\tRecList *rec;" + "\x0A";
            sSrc += "" + "\x0A";
            // The generated get moves from the head one node per step until it has taken iIndex
            // steps, or until it runs out of nodes. On the list 1, 2, 3, get(2) steps twice and
            // returns 3, and get(0) returns the head's 1.
            sSrc += "\ti = 0;" + "\x0A";
            sSrc += "\trec = mList;" + "\x0A";
            sSrc += "\twhile ((i < iIndex) && (rec != 0))" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\trec = rec->next;" + "\x0A";
            sSrc += "\t\ti++;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\tprintf(\"strategyList get returns %d \\n\", rec->iVal);" + "\x0A";
            sSrc += "\treturn rec->iVal;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCpp(sSrc, 0);

            sSrc = "\x0A";
            sSrc += "\x0A";
            sSrc += "using System;" + "\x0A";
            sSrc += "using System.Collections;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: strategyList.cs" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tpublic class strategyList : strategy" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tpublic strategyList()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            // The C# version stores values in an ArrayList instead of linked nodes. Each int is
            // boxed when added and unboxed by the cast in get.
            sSrc += "\t\t\tmList = new ArrayList();" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Add a new element" + "\x0A";
            sSrc += "\t\tpublic override void add(int iVal)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\tConsole.WriteLine(\"strategyList add \" + iVal.ToString());" + "\x0A";
            sSrc += "\t\t\tmList.Add(iVal);" + "\x0A";
            // The C# add copies Count into iNum rather than incrementing it, so getNum always
            // equals the number of stored values.
            sSrc += "\t\t\tiNum = mList.Count;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t// Get an indexed element" + "\x0A";
            sSrc += "\t\tpublic override int get(int iIndex)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\tint i;" + "\x0A";
            sSrc += "\x0A";
            // The C# get checks the index against Count. Any index below 0 or at or beyond Count
            // returns 0, whereas the array strategy's generated get returns -1 outside its range.
            // In range, the (int) cast unboxes the stored value.
            sSrc += "\t\t\tif ((iIndex < 0) || (iIndex >= mList.Count))" + "\x0A";
            sSrc += "\t\t\t\treturn 0;" + "\x0A";
            sSrc += "\t\t\ti = (int)mList[iIndex];" + "\x0A";
            sSrc += "\t\t\tConsole.WriteLine(\"strategyList get returns \" + i.ToString());" + "\x0A";
            sSrc += "\t\t\treturn i;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\tprivate ArrayList mList;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCSharp(sSrc, 0);

            DoneExplainPage();

            // ===========================================================

            CreateExplainPage();

            // The fifth page introduces the context class that owns the strategy objects and hands
            // out the selected one.
            AddClass("context");

            sDescr = "Now we are going to make a 'context' class, that will select the strategy ";
            sDescr += "that we want and return it for our use.\n";
            sDescr += "\n";
            sDescr += "The caller will set the strategy once and then may make repeated calls ";
            sDescr += "to this object to get the current strategy.\n";
            sDescr += "\n";
            sDescr += "This way only one place sets the strategy and multiple places in the ";
            sDescr += "code will get the selected strategy and use it.";

            AddDescr1(sDescr);
            AddCodeCpp("class context");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  context(void);");
            AddCodeCpp("  ~context(void);");
            AddCodeCSharp("public class context");
            AddCodeCSharp("{");
            AddCodeCSharp("  public context() ...");

            // Make a common comment
            sComment = "// Pattern: Strategy" + "\x0A";
            // The context's comment block lists its three methods, and it goes into both C++ files
            // and the C# listing like the earlier blocks.
            sComment += "// Object: context" + "\x0A";
            sComment += "// Purpose: This class is what the caller sees. The strategy is selected" + "\x0A";
            sComment += "//    in this class and the caller gets the strategy from it." + "\x0A";
            sComment += "// Relationships: Base class, so none.  But does depend on the various" + "\x0A";
            sComment += "//    strategy classes since it selects and returns them." + "\x0A";
            sComment += "// Methods:" + "\x0A";
            sComment += "//     selectArray - Select a specific strategy" + "\x0A";
            sComment += "//     selectLinkedList - Select a specific strategy" + "\x0A";
            sComment += "//     getStrategy - Return the selected strategy." + "\x0A";

            sSrc = "\x0A";
            sSrc += "#pragma once" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: context.h" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "#include \"strategyArray.h\"" + "\x0A";
            sSrc += "#include \"strategyList.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "class context" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "public:" + "\x0A";
            sSrc += "\tcontext(void);" + "\x0A";
            sSrc += "\t~context(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tvoid selectArray(void);" + "\x0A";
            sSrc += "\tvoid selectLinkedList(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tstrategy *getStrategy(void);" + "\x0A";
            sSrc += "\x0A";
            sSrc += "private:" + "\x0A";
            // The generated context keeps one pointer per concrete strategy, plus oStrategy, which
            // points at whichever of them was selected last. Only the concrete pointers are
            // deleted, in the destructor and in the select methods, so oStrategy never frees
            // anything and deleting through it as well would free the same object twice.
            sSrc += "\tstrategyArray *oStratArray;" + "\x0A";
            sSrc += "\tstrategyList *oStratList;" + "\x0A";
            sSrc += "\tstrategy *oStrategy;" + "\x0A";
            sSrc += "};" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: context.cpp" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "#include \"context.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "context::context(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\t// No strategy selected yet" + "\x0A";
            // All three pointers start at 0, so getStrategy called before either select method
            // returns 0.
            sSrc += "\toStrategy = 0;" + "\x0A";
            sSrc += "\toStratArray = 0;" + "\x0A";
            sSrc += "\toStratList = 0;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "context::~context(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated destructor deletes whichever concrete strategy exists at that moment.
            // After any select call, that is exactly one of them.
            sSrc += "\tif (oStratArray != 0)" + "\x0A";
            sSrc += "\t\tdelete oStratArray;" + "\x0A";
            sSrc += "\tif (oStratList != 0)" + "\x0A";
            sSrc += "\t\tdelete oStratList;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            // The generated selectArray deletes any existing array and list strategies and then
            // makes a fresh strategyArray. Calling it twice therefore discards the values added in
            // between and starts again at a count of zero. A strategy pointer a caller got earlier
            // from getStrategy then refers to a deleted object, so callers must call getStrategy
            // again after every select, as the test program does.
            sSrc += "void context::selectArray(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\t// Safety, in case called twice" + "\x0A";
            sSrc += "\tif (oStratArray != 0)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tdelete oStratArray;" + "\x0A";
            sSrc += "\t\toStratArray = 0;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\t// Delete List, since no longer needed" + "\x0A";
            sSrc += "\tif (oStratList != 0)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tdelete oStratList;" + "\x0A";
            sSrc += "\t\toStratList = 0;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\t// Make the selected Strategy object" + "\x0A";
            sSrc += "\toStratArray = new strategyArray();" + "\x0A";
            sSrc += "\t// Select the object" + "\x0A";
            sSrc += "\toStrategy = oStratArray;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "" + "\x0A";
            // The generated selectLinkedList is the mirror of selectArray. It deletes both
            // existing strategies, makes a fresh strategyList and points oStrategy at it, so the
            // same rule applies: call getStrategy again after each select.
            sSrc += "void context::selectLinkedList(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\t// Safety, in case called twice" + "\x0A";
            sSrc += "\tif (oStratList != 0)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tdelete oStratList;" + "\x0A";
            sSrc += "\t\toStratList = 0;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\t// Delete Array, since no longer needed" + "\x0A";
            sSrc += "\tif (oStratArray != 0)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tdelete oStratArray;" + "\x0A";
            sSrc += "\t\toStratArray = 0;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\t// Make the selected Strategy object" + "\x0A";
            sSrc += "\toStratList = new strategyList();" + "\x0A";
            sSrc += "\t// Select the object" + "\x0A";
            sSrc += "\toStrategy = oStratList;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            // The generated getStrategy returns the base class pointer, so callers use only add,
            // get and getNum and cannot tell which strategy they hold.
            sSrc += "strategy *context::getStrategy(void)" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\treturn oStrategy;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "} // namespace Patterns" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCpp(sSrc, 0);

            sSrc = "\x0A";
            sSrc += "\x0A";
            sSrc += "using System;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// File: context.cs" + "\x0A";
            sSrc += sComment;
            sSrc += "\x0A";
            sSrc += "namespace Patterns" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\tpublic class context" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tpublic context()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\t// No strategy selected yet" + "\x0A";
            sSrc += "\t\t\toStrategy = null;" + "\x0A";
            sSrc += "\t\t\toStratArray = null;" + "\x0A";
            sSrc += "\t\t\toStratList = null;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\tpublic void selectArray()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\t// Safety, in case called twice" + "\x0A";
            // In the C# listing, setting the fields to null takes the place of delete, and the
            // garbage collector reclaims an object once nothing refers to it. Unlike in C++, a
            // strategy the caller still holds stays valid, but it is no longer the one that
            // getStrategy returns.
            sSrc += "\t\t\tif (oStratArray != null)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\toStratArray = null;" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\t\t\t// Delete List, since no longer needed" + "\x0A";
            sSrc += "\t\t\tif (oStratList != null)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\toStratList = null;" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\t\t\t// Make the selected Strategy object" + "\x0A";
            // Each select call creates a new object, so the C# context also starts each selection
            // with no values and a count of zero.
            sSrc += "\t\t\toStratArray = new strategyArray();" + "\x0A";
            sSrc += "\t\t\t// Select the object" + "\x0A";
            sSrc += "\t\t\toStrategy = oStratArray;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\t\tpublic void selectLinkedList()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\t// Safety, in case called twice" + "\x0A";
            sSrc += "\t\t\tif (oStratList != null)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\toStratList = null;" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\t\t\t// Delete Array, since no longer needed" + "\x0A";
            sSrc += "\t\t\tif (oStratArray != null)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\toStratArray = null;" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\t\t\t// Make the selected Strategy object" + "\x0A";
            sSrc += "\t\t\toStratList = new strategyList();" + "\x0A";
            sSrc += "\t\t\t// Select the object" + "\x0A";
            sSrc += "\t\t\toStrategy = oStratList;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\tpublic strategy getStrategy()" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\treturn oStrategy;" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\tprivate strategyArray oStratArray;" + "\x0A";
            sSrc += "\t\tprivate strategyList oStratList;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\tprivate strategy oStrategy;" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCSharp(sSrc, 0);

            DoneExplainPage();

            // ==================================================

            CreateExplainPage();

            // The sixth page lists the three context calls as snippets next to a short
            // description.
            sDescr = "There are two simple calls that select which strategy to make active.\n";
            sDescr += "\n";
            sDescr += "One of the calls selects the 'array' strategy, the other selects ";
            sDescr += "the 'linked list' strategy.\n";
            sDescr += "\n";
            sDescr += "The 'getStrategy' call returns the currently selected strategy.";
            AddDescr1(sDescr);
            AddCodeCpp("void selectArray(void);");
            AddCodeCpp("void selectLinkedList(void);");
            AddCodeCpp("   ");
            AddCodeCpp("strategy *getStrategy(void);");
            AddCodeCSharp("public void selectArray() ...");
            AddCodeCSharp("public void selectLinkedList() ...");
            AddCodeCSharp("   ");
            AddCodeCSharp("public strategy getStrategy() ...");

            DoneExplainPage();

            //====================================

            CreateExplainPage();

            // This page carries only a description; it adds no snippets and no listings.
            sDescr = "Since the strategies follow a common interface, we can "
                + "switch between them without the caller knowing which one they "
                + "are talking to.\n";
            sDescr += "\n";
            sDescr += "We will be calling through the 'base' class defined functions.  "
                + "Each derived class overrides all these functions as it's first requirement.\n";
            sDescr += "\n";
            sDescr += "As long as the strategies have the same interface, we can easily "
                + "switch and compare them.\n";
            sDescr += "\n";
            sDescr += "Strategy - More than one way to do anything";
            AddDescr1(sDescr);

            DoneExplainPage();

            // ==========================================================

            CreateExplainPage();

            // The last explain page holds the complete test program. Its snippet shows only the
            // outline of main, while the full listings below hold the whole body.
            sDescr = "* Now we create a small test fragment so we can walk through the ";
            sDescr += "pattern to see how it works.";
            AddDescr1(sDescr);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            sSrc = "\x0A";
            sSrc += "#include <stdio.h>" + "\x0A";
            sSrc += "#include <tchar.h>" + "\x0A";
            sSrc += "\x0A";
            sSrc += "#include \"context.h\"" + "\x0A";
            sSrc += "\x0A";
            sSrc += "using namespace Patterns;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "int _tmain(int argc, _TCHAR* argv[])" + "\x0A";
            sSrc += "{" + "\x0A";
            // The generated C++ test runs these steps in order. It creates a context, selects the
            // array and gets it, adds 1, 2 and 3, reads a count of 3, and gets indexes 0 to 2. It
            // then repeats the same calls for the linked list.
            sSrc += "\tcontext *oContext;" + "\x0A";
            sSrc += "\tint i;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Make the context object" + "\x0A";
            sSrc += "\toContext = new context();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\tstrategy *oStrategy;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t// Select the strategy we want" + "\x0A";
            sSrc += "\toContext->selectArray();" + "\x0A";
            sSrc += "\t// Get the strategy" + "\x0A";
            sSrc += "\toStrategy = oContext->getStrategy();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\toStrategy->add(1);" + "\x0A";
            sSrc += "\toStrategy->add(2);" + "\x0A";
            sSrc += "\toStrategy->add(3);" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\tint iNum, iVal;" + "\x0A";
            sSrc += "\tiNum = oStrategy->getNum();  // Get number of elements" + "\x0A";
            sSrc += "\tfor (i = 0; i < iNum; i++)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tiVal = oStrategy->get(i);  // Get an indexed element" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t// Select the strategy we want" + "\x0A";
            // selectLinkedList deletes the array strategy that oStrategy still points at. The
            // following getStrategy call reassigns oStrategy before any further use, and it must
            // stay in that position.
            sSrc += "\toContext->selectLinkedList();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t// Get the new strategy" + "\x0A";
            sSrc += "\toStrategy = oContext->getStrategy();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\toStrategy->add(1);" + "\x0A";
            sSrc += "\toStrategy->add(2);" + "\x0A";
            sSrc += "\toStrategy->add(3);" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\tiNum = oStrategy->getNum();  // Get number of elements" + "\x0A";
            sSrc += "\tfor (i = 0; i < iNum; i++)" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tiVal = oStrategy->get(i);  // Get an indexed element" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t// Wait for user to signal they are done" + "\x0A";
            // As in the strategy listings, "\\n" puts a backslash and an n into the generated
            // source, which the C++ compiler reads as a newline escape.
            sSrc += "\tprintf(\"\\nPress an key to quit...\");" + "\x0A";
            sSrc += "\tgetchar();" + "\x0A";
            sSrc += "\treturn 0;" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "" + "\x0A";
            AddSrcCpp(sSrc, 0);

            // The C# test program follows the same steps as the C++ one. It lives in its own
            // namespace and imports Patterns to reach context and strategy.
            sSrc = "\x0A";
            sSrc += "using System;" + "\x0A";
            sSrc += "using System.Collections.Generic;" + "\x0A";
            sSrc += "using System.Linq;" + "\x0A";
            sSrc += "using System.Text;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "using Patterns;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "namespace App_Strategy" + "\x0A";
            sSrc += "{" + "\x0A";
            sSrc += "\tclass Program" + "\x0A";
            sSrc += "\t{" + "\x0A";
            sSrc += "\t\tstatic void Main(string[] args)" + "\x0A";
            sSrc += "\t\t{" + "\x0A";
            sSrc += "\t\t\tcontext oContext;" + "\x0A";
            sSrc += "\t\t\tint i;" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t\t// Make the context object" + "\x0A";
            sSrc += "\t\t\toContext = new context();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\tstrategy oStrategy;" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\t// Select the strategy we want" + "\x0A";
            sSrc += "\t\t\toContext.selectArray();" + "\x0A";
            sSrc += "\t\t\t// Get the strategy" + "\x0A";
            sSrc += "\t\t\toStrategy = oContext.getStrategy();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\toStrategy.add(1);" + "\x0A";
            sSrc += "\t\t\toStrategy.add(2);" + "\x0A";
            sSrc += "\t\t\toStrategy.add(3);" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\tint iNum, iVal;" + "\x0A";
            sSrc += "\t\t\tiNum = oStrategy.getNum();  // Get number of elements" + "\x0A";
            sSrc += "\t\t\tfor (i = 0; i < iNum; i++)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\tiVal = oStrategy.get(i);  // Get an indexed element" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\t// Select the strategy we want" + "\x0A";
            // In the C# version, the earlier strategy object would still work after this call, but
            // oStrategy is reassigned anyway so the test uses the new selection.
            sSrc += "\t\t\toContext.selectLinkedList();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\t// Get the new strategy" + "\x0A";
            sSrc += "\t\t\toStrategy = oContext.getStrategy();" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\toStrategy.add(1);" + "\x0A";
            sSrc += "\t\t\toStrategy.add(2);" + "\x0A";
            sSrc += "\t\t\toStrategy.add(3);" + "\x0A";
            sSrc += "" + "\x0A";
            sSrc += "\t\t\tiNum = oStrategy.getNum();  // Get number of elements" + "\x0A";
            sSrc += "\t\t\tfor (i = 0; i < iNum; i++)" + "\x0A";
            sSrc += "\t\t\t{" + "\x0A";
            sSrc += "\t\t\t\tiVal = oStrategy.get(i);  // Get an indexed element" + "\x0A";
            sSrc += "\t\t\t}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "\t\t\t// Wait for user to signal they are done" + "\x0A";
            sSrc += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");" + "\x0A";
            // Console.ReadKey holds the console window open until a key is pressed, just as
            // getchar does in the C++ listing.
            sSrc += "\t\t\tConsole.ReadKey();" + "\x0A";
            sSrc += "\t\t}" + "\x0A";
            sSrc += "\t}" + "\x0A";
            sSrc += "}" + "\x0A";
            sSrc += "\x0A";
            sSrc += "// ==========================================" + "\x0A";
            AddSrcCSharp(sSrc, 0);

            // This closes the final explain page; MakeWatchPages builds the remaining pages.
            DoneExplainPage();
        }

        // =======================================================================

        void MakeWatchPages()
        {
            // The watch counter is reset here just as the explain counter is in MakeExplainPages.
            // The constructor adds both counters only after this method returns.
            _iNumWatchSteps = 0;
            
            // Watch pages use the CreateWorkPage and DoneWorkPage pair instead of the explain page
            // pair. Each page here has one description plus optional C++ and C# snippets.
            CreateWorkPage();

            // The description is passed in several AddDescr1 calls, often split mid-sentence. Some
            // pieces end with a trailing space or a line feed, so how pieces are spaced depends on
            // how the calls are joined.
            AddDescr1("WATCHING IT WORK - Checking the result." + "\x0A" + "\x0A");
            AddDescr1("First we create the 'context' object." + "\x0A" + "\x0A");
            AddDescr1("This object holds both strategies and allows us to select between " );
            AddDescr1("them.  If we change the selection, it deletes the old selection object ");
            AddDescr1("and then creates the new one.");
            // The snippets on the watch pages repeat fragments of the test program listing, so
            // they should be kept in step with it when it changes.
            AddCodeCpp("context  *oContext;");
            AddCodeCpp("  ");
            AddCodeCpp("// Make the context object");
            AddCodeCpp("oContext = new context();");
            AddCodeCSharp("context  oContext;");
            AddCodeCSharp("  ");
            AddCodeCSharp("// Make the context object");
            AddCodeCSharp("oContext = new context();");

            DoneWorkPage();

            // ==================================================

            CreateWorkPage();

            // Step 2 shows selecting the array strategy and then fetching it through getStrategy,
            // in the same order the test program uses.
            AddDescr1("WATCHING IT WORK - step 2" + "\x0A" + "\x0A");
            AddDescr1("Next we call the strategy and select which one that we want to use. This could be " );
            AddDescr1("easily changed to pass in a selector, but we have only two now so this is fine." + "\x0A" );
            AddDescr1("Then we make the call to get the selected strategy, casting it to tbe base class.");
            AddDescr1("work with the interface." );
            AddCodeCpp("strategy  *oStrategy;");
            AddCodeCpp("  ");
            AddCodeCpp("// Select the strategy we want");
            AddCodeCpp("oContext->selectArray();");
            AddCodeCpp("// Get the strategy");
            AddCodeCpp("oStrategy = oContext->getStrategy();");
            AddCodeCSharp("strategy  oStrategy;");
            AddCodeCSharp("  ");
            AddCodeCSharp("// Select the strategy we want");
            AddCodeCSharp("oContext.selectArray();");
            AddCodeCSharp("// Get the strategy");
            AddCodeCSharp("oStrategy = oContext.getStrategy();");

            DoneWorkPage();
            
            // ==================================================

            CreateWorkPage();

            // Step 3 shows only the switch to the linked list. The getStrategy call that must
            // follow it appears in the full test listing.
            AddDescr1("WATCHING IT WORK - step 3" + "\x0A" + "\x0A");
            AddDescr1("We could have selected the other strategy. The point is that both should give us " );
            AddDescr1("identical results." + "\x0A");
            AddDescr1("The caller should never have to care about which one was selected. Using the base " );
            AddDescr1("strategy class's calls, the caller does not have to make changes based on which was " );
            AddDescr1("selected.");
            AddCodeCpp("strategy  *oStrategy;");
            AddCodeCpp("  ");
            AddCodeCpp("// Select the strategy we want");
            AddCodeCpp("oContext->selectLinkedList();");
            AddCodeCSharp("strategy  oStrategy;");
            AddCodeCSharp("  ");
            AddCodeCSharp("// Select the strategy we want");
            AddCodeCSharp("oContext.selectLinkedList();");

            DoneWorkPage();
            
            // ==================================================

            CreateWorkPage();

            // Step 4 uses the same three add calls for either strategy. That sameness is the point
            // this page demonstrates.
            AddDescr1("WATCHING IT WORK - step 4" + "\x0A" + "\x0A");
            AddDescr1("To test, we issue some strategy calls. In this case it is to add in elements " );
            AddDescr1("to a list." + "\x0A" + "\x0A");
            AddDescr1("The calls are the same no matter which strategy was selected." );
            AddCodeCpp("// Add new elements");
            AddCodeCpp("oStrategy->add(1);");
            AddCodeCpp("oStrategy->add(2);");
            AddCodeCpp("oStrategy->add(3);");
            AddCodeCSharp("oStrategy.add(1);");
            AddCodeCSharp("oStrategy.add(2);");
            AddCodeCSharp("oStrategy.add(3);");

            DoneWorkPage();
            
            // ===================================================

            CreateWorkPage();

            // Step 5 reads the count once and then fetches indexes 0 through count minus one. With
            // three adds, the count is 3 and indexes 0 to 2 are read.
            AddDescr1("WATCHING IT WORK - step 5" + "\x0A" + "\x0A");
            AddDescr1("To continue testing, we issue the call to get the number of items that " );
            AddDescr1("were added to the list." + "\x0A" + "\x0A");
            AddDescr1("Then we loop through the call to get each element." );
            AddCodeCpp("int   iNum, i, iVal;");
            AddCodeCpp("iNum = oStrategy->getNum();  // Get number of elements");
            AddCodeCpp("for (i=0; i < iNum; i++)");
            AddCodeCpp("{");
            AddCodeCpp("   iVal = oStrategy->get(i);  // Get an indexed element");
            AddCodeCpp("}");
            AddCodeCSharp("iNum = oStrategy.getNum();  // Get number of elements");
            AddCodeCSharp("for (i=0; i < iNum; i++)");
            AddCodeCSharp("{");
            AddCodeCSharp("   iVal = oStrategy.get(i);  // Get an indexed element");
            AddCodeCSharp("}");

            DoneWorkPage();
            
            // ================================================

            CreateWorkPage();

            String sOut;
            // The results page is fixed text, not captured output. For each strategy it lists
            // three add lines, then three get lines returning 1, 2 and 3, because both strategies
            // append in call order and get reads by position from the start.
            sOut = "WATCHING IT WORK - results" + "\x0A";
            sOut += "" + "\x0A";
            sOut += "context selectArray called" + "\x0A";
            sOut += "strategyArray add 1" + "\x0A";
            sOut += "strategyArray add 2" + "\x0A";
            sOut += "strategyArray add 3" + "\x0A";
            sOut += "strategyArray get returns 1" + "\x0A";
            sOut += "strategyArray get returns 2" + "\x0A";
            sOut += "strategyArray get returns 3" + "\x0A";
            sOut += "context selectLinkedList called" + "\x0A";
            sOut += "strategyList add 1" + "\x0A";
            sOut += "strategyList add 2" + "\x0A";
            sOut += "strategyList add 3" + "\x0A";
            sOut += "strategyList get returns 1" + "\x0A";
            sOut += "strategyList get returns 2" + "\x0A";
            sOut += "strategyList get returns 3" + "\x0A";
            sOut += "" + "\x0A";
            sOut += "Press an key to quit..." + "\x0A";
            sOut += "" + "\x0A";

            // The whole expected output goes in as one description, and the page has no code
            // snippets.
            AddDescr1(sOut);

            // This closes the last watch page.
            DoneWorkPage();

        }
        
    }
}
