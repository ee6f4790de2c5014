/*
 * Builds the teaching content for the Flyweight pattern on top of PatternBase. The constructor
 * fills the title, tooltip and summary texts and a picture, then builds the explain pages and the
 * watch pages, and last totals the step count from the counters those builders use. Each page's
 * calls sit between a Create call and its matching Done call, and in between AddDescr1, the
 * AddCode helpers and the AddSrc helpers supply description text, short snippets and full
 * listings. The listings are complete C++ and C# sample programs held as strings, and the final
 * watch page shows the console output that the C# sample prints.
 */
using System;

namespace PatternExpert.Content.Patterns {
    /// <summary>
    /// Declares no fields of its own. Every underscore-prefixed member it writes, such as _Header,
    /// _NumOfSteps and the two step counters, and every Add, Create and Done helper it calls, comes
    /// from PatternBase or the classes above it.
    /// </summary>
    class Flyweight : PatternBase {
        /// <summary>
        /// Sets all display strings first and builds pages second. The step total is computed last
        /// because it reads the two counters that the page builders set to zero at their start.
        /// </summary>
        public Flyweight() {
            _Header = "Flyweight";
            _ToolTip = "Pattern: Flyweight - Light-weight class has context passed into every call to minimize its size.";
            _title = "Flyweight";
            _what = "Flyweight - Simple methods only.";
            _phrase = "Light weight class has context and state passed into every call in order to minimize its size.";
            // Joined from pieces with a blank line between paragraphs, giving four paragraphs of
            // plain text: when the pattern applies, the shared context idea, the word processor
            // context, and one flyweight per character. Pieces without a \n\n run straight on, so
            // each piece must carry its own trailing space.
            _why = "A flyweight is usually used where there are a great many objects of a certain type." +
                   "\n\nIf a large percentage of these objects have the same attributes, then it may be more " +
                   "practical to save the attributes in a 'context' object and have that one context shared among all " +
                   "the other objects. This makes the flyweight object very small." +
                   "\n\nA word processor may use a context object to contain things like: font, point size, " +
                   "bold, italic, color. It could then use this one object as the context for a complete paragraph " +
                   "of characters." +
                   "\n\nEach character would be a 'flyweight' object and only contain what character it is. " +
                   "The whole paragraph shares the context saying whatfont to use, what point size to draw " +
                   "in, what color to use, etc.";
            // Read through the project's strongly typed resource class, so this property exists
            // only if a resource named Flyweight is in the project; renaming or removing that
            // resource stops this line from compiling.
            _Picture = PatternExpert.Properties.Resources.Flyweight;

            // Both builders must run before the total below. Each one sets its counter to zero
            // when it starts, so computing _NumOfSteps earlier would use whatever values the
            // counters held before.
            MakeExplainPages();
            MakeWatchPages();
            // The total is two plus the explain count plus the watch count. Adding or removing a
            // page inside either builder changes the total without any edit here.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Builds nine explain pages in a fixed order: the base class, its protected constructor,
        /// the shared subclass and an example of it, the unshared subclass and an example of it,
        /// the factory, a note on keeping methods simple, and the test program. The four string
        /// locals are reused from page to page. srcCommon is reassigned with each class's header
        /// block, and srcCpp and srcCSharp are restarted with plain assignment before each listing,
        /// so no text carries over from the previous page.
        /// </summary>
        private void MakeExplainPages() {
            string srcCpp;
            string srcCSharp;
            string srcCommon;
            string info;

            // Starts the explain counter at zero before any page is made. The constructor reads it
            // only after this method returns.
            _iNumExplainSteps = 0;

            /* =======================================================
             * Explain 1
             * =======================================================*/
            CreateExplainPage();

            // Uses the base class name that appears in all the listings. The later subclass pages
            // pass this same name as the second AddSubClass argument, and the factory page passes
            // 'flyweightFactory' to AddClass.
            AddClass("flyweight");

            // The \n\n splits the text into two paragraphs: the base class itself, then the
            // context structure it takes.
            info = "Let's create a base class for the flyweight." +
                   "\n\nWe will also define a structure to hold the context that it will " +
                   "use, and we will call this structure 'ExtrinsicContext'.";
            AddDescr1(info);
            // Snippets are added one line per call, all C++ lines first and then the matching C#
            // lines. The '...' line marks skipped text between the struct and the print
            // declaration.
            AddCodeCpp("typedef struct ExtrinsicContext");
            AddCodeCpp("{");
            AddCodeCpp("   char name[10];");
            AddCodeCpp("}ExtrinsicContext;");
            AddCodeCpp("...");
            AddCodeCpp("// Print from the selected flyweight, using extrinsic context instead of a local one");
            AddCodeCpp("virtual void print(ExtrinsicContext *context) = 0;");
            AddCodeCSharp("public struct ExtrinsicContext");
            AddCodeCSharp("{");
            AddCodeCSharp("   public string name;");
            AddCodeCSharp("};");
            AddCodeCSharp("...");
            AddCodeCSharp("// Print from the selected flyweight, using extrinsic context instead of a local one");
            AddCodeCSharp("public virtual void print(ExtrinsicContext context) ...");

            // Header comment block shared by this page's listings. It is spliced into the C++
            // header part, the C++ source part and the C# file, so any text placed here shows up
            // three times.
            srcCommon =
                "// Pattern: Flyweight\n" +
                "// Object: flyweight\n" +
                "// Purpose: Base class for all flyweights\n" +
                "// Relationships: Base, so none.\n" +
                "// Methods:\n" +
                "//     print - Test method\n" +
                "//     ExtrinsicContext - Record with common information for\n" +
                "//          all flyweight objects.\n";

            // The C++ listing is one string that covers two files, flyweight.h and flyweight.cpp,
            // split by a line of '=' signs. The leading \n starts the listing on a fresh line, and
            // each \t becomes a real tab for indentation in the shown code.
            srcCpp = "\n";
            srcCpp += "#pragma once\n";
            srcCpp += "// File: flyweight.h\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            // These comment lines belong to the generated listing, not to this class. Editing them
            // changes only what the page displays.
            srcCpp += "// Context that is pass in, to keep Flyweight object light weight\n";
            srcCpp += "// It is also possible that the context is an object instead of a structure\n";
            srcCpp += "typedef struct ExtrinsicContext\n";
            srcCpp += "{\n";
            srcCpp += "\tchar\tname[10];\n";
            srcCpp += "}ExtrinsicContext;\n";
            srcCpp += "\n";
            srcCpp += "class flyweight\n";
            srcCpp += "{\n";
            srcCpp += "public:\n";
            srcCpp += "\t~flyweight(void);\n";
            srcCpp += "\n";
            srcCpp += "\t// Print from the selected flyweight, using extrinsic context instead of\n";
            srcCpp += "\t// a local one\n";
            // In the C++ listing print is pure virtual, so flyweight cannot be instantiated there;
            // the C# listing instead gives print a body that writes a line.
            srcCpp += "\tvirtual void print(ExtrinsicContext *context) = 0;\n";
            srcCpp += "\n";
            srcCpp += "protected:\n";
            srcCpp += "\t// The constructor is protected since we only want the Factory to\n";
            srcCpp += "\t// create Flyweights and not let the client make them directly\n";
            srcCpp += "\tflyweight(void);\n";
            srcCpp += "\n";
            srcCpp += "\t// Intrinsic context goes here, this is minimal and this object\n";
            srcCpp += "\t// relies on the extrinsic context\n";
            srcCpp += "};\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            srcCpp += "\n";
            // Placed after the separator and before the flyweight.cpp file marker, so in the
            // listing the include shows up above that marker line.
            srcCpp += "#include <stdio.h>\n";
            srcCpp += "\n";
            srcCpp += "// File: flyweight.cpp\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "#include \"flyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "flyweight::flyweight(void)\n";
            srcCpp += "{\n";
            // There are two levels of escaping here. The C# literal \\n becomes the two characters
            // \n in the listing, so the shown C++ has a normal escape inside printf. The outer \n,
            // by contrast, ends the listing line.
            srcCpp += "\tprintf(\"flyweight constructor called\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "flyweight::~flyweight(void)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"flyweight destructor called\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            // Hands over the finished C++ text. The second argument is 0 on this and every other
            // AddSrcCpp and AddSrcCSharp call in this class.
            AddSrcCpp(srcCpp, 0);

            // The C# listing is a single file, with no header part, so srcCommon is spliced in
            // only once.
            srcCSharp = "\n";
            srcCSharp += "using System;\n";
            srcCSharp += "\n";
            srcCSharp += "// File: flyweight.cs\n";
            srcCSharp += srcCommon;
            srcCSharp += "\n";
            srcCSharp += "namespace Patterns\n";
            srcCSharp += "{\n";
            srcCSharp += "\n";
            srcCSharp += "\t// Context that is pass in, to keep Flyweight object light weight\n";
            srcCSharp += "\t// It is all possible that the context is an object instead of a structure\n";
            srcCSharp += "\tpublic struct ExtrinsicContext\n";
            srcCSharp += "\t{\n";
            srcCSharp += "\t\tpublic string name;\n";
            srcCSharp += "\t};\n";
            srcCSharp += "\n";
            srcCSharp += "\tpublic class flyweight\n";
            srcCSharp += "\t{\n";
            // In C# the protected constructor lives in the class itself, and the derived classes
            // below reach it through their public constructors.
            srcCSharp += "\t\t// The constructor is protected since we only want the Factory to\n";
            srcCSharp += "\t\t// create Flyweights and not let the client make them directly\n";
            srcCSharp += "\t\tprotected flyweight()\n";
            srcCSharp += "\t\t{\n";
            // This exact message appears on the results page, before each subclass's own
            // constructor message. Changing it here means changing that page too.
            srcCSharp += "\t\t\tConsole.WriteLine(\"flyweight constructor called\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            srcCSharp += "\t\tpublic virtual void print(ExtrinsicContext context)\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"flyweight.print called\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\t}\n";
            srcCSharp += "}\n";
            srcCSharp += "\n";
            srcCSharp += "// ==========================================\n";
            AddSrcCSharp(srcCSharp, 0);
            DoneExplainPage();

            /* =======================================================
             * Explain 2
             * =======================================================*/
            CreateExplainPage();

            // The text ends with a single \n rather than a paragraph break. This page adds no full
            // listing, only the description and the two snippet sets.
            info = "Another key item about this base class is that the constructor is defined as 'protected' instead of 'public'." +
                   "\n\nThe reason for this is that we do not want anyone making direct objects from this base class\n";
            AddDescr1(info);
            AddCodeCpp("protected:");
            AddCodeCpp("   // The constructor is protected since we only want the Factory to");
            AddCodeCpp("   // create Flyweights and not let the client make them directly");
            AddCodeCpp("   flyweight(void);");
            AddCodeCSharp("   // The constructor is protected since we only want the Factory to");
            AddCodeCSharp("   // create Flyweights and not let the client make them directly");
            AddCodeCSharp("   protected flyweight()");

            DoneExplainPage();

            /* =======================================================
             * Explain 3
             * =======================================================*/
            CreateExplainPage();
            // The third argument is an empty string here and again for 'unsharedFlyweight'.
            AddSubClass("sharedFlyweight", "flyweight", "");

            // The \n\n splits the text into two paragraphs: what the class derives from, then how
            // the factory creates it and hands it out.
            info = "We now derive from the base class 'flyweight' and create a new class named 'sharedFlyweight'." +
                   "\n\nThis is a flyweight class that is only created by the flyweight factory and is not created by anyone else. This object is also created upon demand and multiple references to it can be given out.";
            AddDescr1(info);
            AddCodeCpp("class sharedFlyweight : public flyweight");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   sharedFlyweight(void);");
            AddCodeCpp("   ~sharedFlyweight(void);");
            AddCodeCSharp("public class sharedFlyweight : flyweight");
            AddCodeCSharp("{");
            AddCodeCSharp("   public sharedFlyweight() ...");

            // Reassigned for this page, so the flyweight header block is gone. The new block is
            // spliced into the header part, the .cpp part and the C# file of sharedFlyweight.
            srcCommon =
                "// Pattern: Flyweight\n" +
                "// File: sharedFlyweight.h\n" +
                "// Object: sharedFlyweight\n" +
                "// Purpose: Flyweight that is shared, this object is created\n" +
                "//     by the factory and not allowed to be created outside of\n" +
                "//     the factory, that is why the constructor is 'protected'.\n" +
                "// Relationships: Derived from 'flyweight' base class\n" +
                "// Methods:\n" +
                "//     print - Test method\n";

            srcCpp = "\n";
            srcCpp += "#pragma once\n";
            srcCpp += "#include \"flyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "// File: sharedFlyweight.h\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "class sharedFlyweight : public flyweight\n";
            srcCpp += "{\n";
            srcCpp += "public:\n";
            srcCpp += "\tsharedFlyweight(void);\n";
            srcCpp += "\t~sharedFlyweight(void);\n";
            srcCpp += "\n";
            // Declared without virtual but overriding the base print, because the signature
            // matches the pure virtual one in flyweight.
            srcCpp += "\tvoid print(ExtrinsicContext *context);\n";
            srcCpp += "};\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            srcCpp += "\n";
            srcCpp += "#include <stdio.h>\n";
            srcCpp += "\n";
            srcCpp += "// File: sharedFlyweight.cpp\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "#include \"sharedFlyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "sharedFlyweight::sharedFlyweight(void)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"sharedFlyweight constructor called\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "sharedFlyweight::~sharedFlyweight(void)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"sharedFlyweight destructor called\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            // The C++ print writes its message in three printf calls. With context1 named "Fred",
            // the listing's program prints: sharedFlyweight print called 'Fred', then the closing
            // quote and a newline, then the limited-state line.
            srcCpp += "void sharedFlyweight::print(ExtrinsicContext *context)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"sharedFlyweight print called '\");\n";
            srcCpp += "\tprintf(context->name);\n";
            srcCpp += "\tprintf(\"'\\n\");\n";
            srcCpp += "\tprintf(\"...sharedFlyweight uses very limited internal state\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            AddSrcCpp(srcCpp, 0);

            srcCSharp = "\n";
            srcCSharp += "using System;\n";
            srcCSharp += "\n";
            srcCSharp += "// File: sharedFlyweight.cs\n";
            srcCSharp += srcCommon;
            srcCSharp += "\n";
            srcCSharp += "namespace Patterns\n";
            srcCSharp += "{\n";
            srcCSharp += "\n";
            srcCSharp += "\tpublic class sharedFlyweight : flyweight\n";
            srcCSharp += "\t{\n";
            srcCSharp += "\t\tpublic sharedFlyweight()\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"sharedFlyweight constructor called\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            // override replaces the virtual print from the C# base listing. This is the version
            // that runs when the sample calls print through a flyweight reference returned by the
            // factory.
            srcCSharp += "\t\tpublic override void print(ExtrinsicContext context)\n";
            srcCSharp += "\t\t{\n";
            // The context name is joined into the message. For context1 this writes:
            // sharedFlyweight.print called, 'Fred'. That is the line the results page shows.
            srcCSharp += "\t\t\tConsole.WriteLine(\"sharedFlyweight.print called, '\" + context.name + \"'\");\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"...sharedFlyweight uses very limited internal state\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            // These trailing comments in the listing sit inside the class body after print, where
            // intrinsic state fields would go.
            srcCSharp += "\t\t// Intrinsic context goes here, this is minimal and this object\n";
            srcCSharp += "\t\t// relies on the extrinsic context\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t// Any state in this object must be independent of the context, which is\n";
            srcCSharp += "\t\t// contained in the ExtrinsicContext record.\n";
            srcCSharp += "\t}\n";
            srcCSharp += "}\n";
            srcCSharp += "\n";
            srcCSharp += "// ==========================================\n";
            AddSrcCSharp(srcCSharp, 0);


            DoneExplainPage();
            /* =======================================================
             * Explain 4
             * =======================================================*/
            CreateExplainPage();

            // Text-only page: no snippets or listing. The \n\n breaks give three paragraphs.
            info = "This 'sharedFlyweight' object will be one that we can share." +
                   "\n\nAn example is that a word processor may have a set of shared Flyweight objects that it uses, " +
                   "each one representing a different character of the alphabet." +
                   "\n\nNo sense in repeating all the 'a's in a document. Just reuse the same 'a' object everytime this letter is needed.";
            AddDescr1(info);

            DoneExplainPage();

            /* =======================================================
             * Explain 5
             * =======================================================*/
            CreateExplainPage();
            // Registered with the same base name as sharedFlyweight, so both subclasses hang from
            // 'flyweight'.
            AddSubClass("unsharedFlyweight", "flyweight", "");

            info = "We now derive from the base class 'flyweight' and create a new class named 'unsharedFlyweight'.";
            AddDescr1(info);
            AddCodeCpp("class unsharedFlyweight : public flyweight");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   unsharedFlyweight(void);");
            AddCodeCpp("   ~unsharedFlyweight(void);");
            AddCodeCSharp("public class unsharedFlyweight : flyweight");
            AddCodeCSharp("{");
            AddCodeCSharp("   public unsharedFlyweight() ...");

            // This header says anyone may create the class. That fits the public constructors in
            // both listings and the test program, which creates it with new instead of going
            // through the factory.
            srcCommon =
                "// Pattern: Flyweight\n" +
                "// File: unsharedFlyweight.h\n" +
                "// Object: unsharedFlyweight\n" +
                "// Purpose: Flyweight that is not shared. This object is not\n" +
                "//     created by the factory, and instead can be created by\n" +
                "//     anyone.\n" +
                "// Relationships: Derived from 'flyweight' base class\n" +
                "// Methods:\n" +
                "//     print - Test method\n";

            srcCpp = "\n";
            srcCpp += "#pragma once\n";
            srcCpp += "#include \"flyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "// File: unsharedFlyweight.h\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "class unsharedFlyweight : public flyweight\n";
            srcCpp += "{\n";
            srcCpp += "public:\n";
            srcCpp += "\tunsharedFlyweight(void);\n";
            srcCpp += "\t~unsharedFlyweight(void);\n";
            srcCpp += "\n";
            srcCpp += "\tvoid print(ExtrinsicContext *context);\n";
            srcCpp += "};\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            srcCpp += "\n";
            srcCpp += "#include <stdio.h>\n";
            srcCpp += "\n";
            srcCpp += "// File: unsharedFlyweight.cpp\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "#include \"unsharedFlyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "unsharedFlyweight::unsharedFlyweight(void)\n";
            srcCpp += "{\n";
            // The C++ messages here use a dash form, 'unsharedFlyweight - constructor'. The C#
            // listing uses 'unsharedFlyweight constructor called', and the results page follows
            // the C# form.
            srcCpp += "\tprintf(\"unsharedFlyweight - constructor\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "unsharedFlyweight::~unsharedFlyweight(void)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"unsharedFlyweight - destructor\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "void unsharedFlyweight::print(ExtrinsicContext *context)\n";
            srcCpp += "{\n";
            srcCpp += "\tprintf(\"unsharedFlyweight print called '\");\n";
            srcCpp += "\tprintf(context->name);\n";
            srcCpp += "\tprintf(\"'\\n\");\n";
            // This line differs from the shared version's last line. That difference is what tells
            // the two objects apart in the output.
            srcCpp += "\tprintf(\"...unsharedFlyweight can have extensive internal state\\n\");\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            AddSrcCpp(srcCpp, 0);
            srcCSharp = "\n";
            srcCSharp += "using System;\n";
            srcCSharp += "\n";
            srcCSharp += "// File: unsharedFlyweight.cs\n";
            srcCSharp += srcCommon;
            srcCSharp += "\n";
            srcCSharp += "namespace Patterns\n";
            srcCSharp += "{\n";
            srcCSharp += "\n";
            srcCSharp += "\tpublic class unsharedFlyweight : flyweight\n";
            srcCSharp += "\t{\n";
            srcCSharp += "\t\tpublic unsharedFlyweight()\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"unsharedFlyweight constructor called\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            // Like the shared version, this prints the context name. For context2 it writes:
            // unsharedFlyweight.print called, 'Wilma'.
            srcCSharp += "\t\tpublic override void print(ExtrinsicContext context)\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"unsharedFlyweight.print called, '\" + context.name + \"'\");\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"...unsharedFlyweight can have extensive internal state\");\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t// Other difference with a 'shared' flyweight can be added here.\n";
            srcCSharp += "\t\t// unshared flyweights can have more state since they are used by only\n";
            srcCSharp += "\t\t// one caller.\n";
            srcCSharp += "\t}\n";
            srcCSharp += "}\n";
            srcCSharp += "\n";
            srcCSharp += "// ==========================================\n";
            AddSrcCSharp(srcCSharp, 0);

            DoneExplainPage();
            /* =======================================================
             * Explain 6
             * =======================================================*/
            CreateExplainPage();

            // Text-only page with four paragraphs, using an embedded graphic as the example of an
            // unshared flyweight.
            info = "This 'unsharedFlyweight' object will be one that we do not share." +
                   "\n\nAn example is for a graphic embedded in the same word document." +
                   "\n\nThe graphic will probably be used only once in the document. We can define the unshared version of " +
                   "flyweight to be graphic objects." +
                   "\n\nThe context for it would be a path to the graphic object, instead of the font information " +
                   "that the shared flyweight uses.";
            AddDescr1(info);

            DoneExplainPage();
            /* =======================================================
             * Explain 7
             * =======================================================*/
            CreateExplainPage();

            // The factory is added as a separate class, not as a subclass of flyweight, which
            // matches its header's statement that it has no relationships.
            AddClass("flyweightFactory");

            info =
                "We will now define a simple factory for the shared flyweights, we name it 'flyweightFactory'." +
                "\n\nThis factory holds all the shared flyweights and gets one for the caller based on " +
                "index number.  If the flyweight is not created, then it creates it.";
            AddDescr1(info);
            // The snippets put the two storage choices side by side: a fixed array of pointers in
            // C++ and a Hashtable in C#.
            AddCodeCpp("   // Return a 'shared' flyweight from the specified index");
            AddCodeCpp("   flyweight *get(int index);  // Get flyweight 1 to 10");
            AddCodeCpp("private:");
            AddCodeCpp("   // Storage for our shared flyweights");
            AddCodeCpp("   flyweight *arrayOfFlyweights[kMaxFlyweightIndex];");
            AddCodeCSharp("   // Return a 'shared' flyweight from the specified index");
            AddCodeCSharp("   public flyweight get(int index) ...  // Get flyweight 1 to 10");
            AddCodeCSharp("   ");
            AddCodeCSharp("   // Storage for our shared flyweights");
            AddCodeCSharp("   private Hashtable arrayOfFlyweights;");

            // The factory's header block, spliced into the C++ header part, the C++ .cpp part and
            // the C# file.
            srcCommon =
                "// Pattern: Flyweight\n" +
                "// File: flyweightFactory.h\n" +
                "// Object: flyweightFactory\n" +
                "// Purpose: Flyweight factory, handles sharing of flyweight objects\n" +
                "// Relationships: Base class, so none\n" +
                "// Methods:\n" +
                "//     get - Get an indexed flyweight, created if necessary\n";

            srcCpp = "\n";
            srcCpp += "#pragma once\n";
            srcCpp += "// File: flyweightFactory.h\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "#include \"flyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            // The index range is 1 to 10, while the array has kMaxFlyweightIndex slots numbered 0
            // to 9. get therefore maps index i to slot i-1, so index 1 uses slot 0 and index 10
            // uses slot 9.
            srcCpp += "// Min and max indexes allowed for shared flyweights\n";
            srcCpp += "const int kMinFlyweightIndex = 1;\n";
            srcCpp += "const int kMaxFlyweightIndex = 10;\n";
            srcCpp += "\n";
            srcCpp += "class flyweightFactory\n";
            srcCpp += "{\n";
            srcCpp += "public:\n";
            srcCpp += "flyweightFactory(void);\n";
            srcCpp += "~flyweightFactory(void);\n";
            srcCpp += "\n";
            srcCpp += "// Return a 'shared' flyweight from the specified index\n";
            srcCpp += "flyweight *get(int index);\t// Get flyweight 1 to 10\n";
            srcCpp += "\n";
            srcCpp += "private:\n";
            srcCpp += "// Storage for our shared flyweights\n";
            srcCpp += "flyweight\t*arrayOfFlyweights[kMaxFlyweightIndex];\n";
            srcCpp += "};\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            srcCpp += "\n";
            srcCpp += "#include <stdio.h>\n";
            srcCpp += "#include <string.h>\n";
            srcCpp += "#include <stdlib.h>\n";
            srcCpp += "\n";
            srcCpp += "// File: flyweightFactory.cpp\n";
            srcCpp += srcCommon;
            srcCpp += "\n";
            srcCpp += "#include \"flyweightFactory.h\"\n";
            // Only the factory's .cpp part includes sharedFlyweight.h. Callers see only the
            // flyweight base type that get returns.
            srcCpp += "#include \"sharedFlyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "namespace Patterns\n";
            srcCpp += "{\n";
            srcCpp += "\n";
            srcCpp += "flyweightFactory::flyweightFactory(void)\n";
            srcCpp += "{\n";
            // The loop runs i from 1 to 10 and zeroes slots 0 to 9. get depends on this, because a
            // zero slot means that index has no flyweight yet.
            srcCpp += "\tint i = kMinFlyweightIndex;\n";
            srcCpp += "\tprintf(\"flyweightFactory constructor called\\n\");\n";
            srcCpp += "\twhile (i <= kMaxFlyweightIndex)\n";
            srcCpp += "\t{\n";
            srcCpp += "\t\tarrayOfFlyweights[i-1] = 0;\n";
            srcCpp += "\t\ti++;\n";
            srcCpp += "\t}\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "flyweightFactory::~flyweightFactory(void)\n";
            srcCpp += "{\n";
            srcCpp += "\tint i = kMinFlyweightIndex;\n";
            srcCpp += "\tprintf(\"flyweightFactory destructor called\\n\");\n";
            srcCpp += "\twhile (i <= kMaxFlyweightIndex)\n";
            srcCpp += "\t{\n";
            // The destructor deletes only the slots that get filled and skips those still zero. A
            // factory that was never asked for anything deletes nothing.
            srcCpp += "\t\tif (arrayOfFlyweights[i-1] != 0)\n";
            srcCpp += "\t\t\tdelete arrayOfFlyweights[i-1];\n";
            srcCpp += "\t\ti++;\n";
            srcCpp += "\t}\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "flyweight *flyweightFactory::get(int index)\t// Get flyweight 1 to 10\n";
            srcCpp += "{\n";
            // Builds the trace message in a 100-char buffer. For index 4, _itoa writes "4" into
            // sVal, and str becomes the fixed text, then 4, then a newline.
            srcCpp += "\tchar str[100], sVal[10];\n";
            srcCpp += "\tstrcpy(str,\"flyweightFactory get called with index \");\n";
            srcCpp += "\t_itoa(index,sVal,10);\n";
            srcCpp += "\tstrcat(str,sVal);\n";
            srcCpp += "\tstrcat(str,\"\\n\");\n";
            srcCpp += "\tprintf(str);\n";
            // Indexes below 1 or above 10 return a null pointer before any slot is touched. For
            // example, get(0) and get(11) return 0, and get(10) reaches slot 9.
            srcCpp += "\tif ((index < kMinFlyweightIndex) || (index > kMaxFlyweightIndex))\n";
            srcCpp += "\t\treturn 0;\n";
            srcCpp += "\n";
            // Lazy creation. The first get(4) fills slot 3 with a new sharedFlyweight, and every
            // later get(4) skips creation and returns that same pointer, which is how one object
            // is shared.
            srcCpp += "\tif (arrayOfFlyweights[index-1] == 0)\n";
            srcCpp += "\t{\n";
            srcCpp += "\t\tprintf(\"flyweightFactory.get is creating new sharedFlyweight\\n\");\n";
            srcCpp += "\t\tarrayOfFlyweights[index-1] = new sharedFlyweight();\n";
            srcCpp += "\t}\n";
            srcCpp += "\telse\n";
            srcCpp += "\t{\n";
            srcCpp += "\t\tprintf(\"flyweightFactory.get returning existing sharedFlyweight\\n\");\n";
            srcCpp += "\t}\n";
            srcCpp += "\treturn arrayOfFlyweights[index-1];\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            srcCpp += "} // namespace Patterns\n";
            srcCpp += "\n";
            srcCpp += "// ==========================================\n";
            AddSrcCpp(srcCpp, 0);

            srcCSharp = "\n";
            srcCSharp += "using System;\n";
            srcCSharp += "using System.Collections;\n";
            srcCSharp += "\n";
            srcCSharp += "// File: flyweightFactory.cs\n";
            srcCSharp += srcCommon;
            srcCSharp += "\n";
            srcCSharp += "namespace Patterns\n";
            srcCSharp += "{\n";
            srcCSharp += "\n";
            srcCSharp += "\tpublic class flyweightFactory\n";
            srcCSharp += "\t{\n";
            srcCSharp += "\t\tpublic flyweightFactory()\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"flyweightFactory constructor called\");\n";
            // The table must exist before get runs, so it is created here in the constructor even
            // though its field is declared at the end of the class.
            srcCSharp += "\t\t\tarrayOfFlyweights = new Hashtable();\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            srcCSharp += "\t\tpublic flyweight get(int index)\t// Get flyweight based on an index\n";
            srcCSharp += "\t\t{\n";
            srcCSharp += "\t\t\tConsole.WriteLine(\"flyweightFactory.get called with index \" + index.ToString());\n";
            // Keys are the index as a string, so get(4) looks up "4". This version has no range
            // check: any int, such as -1 with key "-1" or 99 with key "99", gets its own entry the
            // first time it is asked for.
            srcCSharp += "\t\t\tif (!arrayOfFlyweights.ContainsKey(index.ToString()))\n";
            srcCSharp += "\t\t\t{\n";
            srcCSharp += "\t\t\t\tConsole.WriteLine(\"flyweightFactory.get is creating new sharedFlyweight\");\n";
            // Added only when the key is missing, so Add never sees a duplicate key. A second
            // get(4) takes the else branch and returns the stored object.
            srcCSharp += "\t\t\t\tarrayOfFlyweights.Add(index.ToString(), new sharedFlyweight());\n";
            srcCSharp += "\t\t\t}\n";
            srcCSharp += "\t\t\telse\n";
            srcCSharp += "\t\t\t{\n";
            srcCSharp += "\t\t\t\tConsole.WriteLine(\"flyweightFactory.get returning existing sharedFlyweight\");\n";
            srcCSharp += "\t\t\t}\n";
            // Hashtable hands back object, so a cast to flyweight is needed. The stored value is
            // always a sharedFlyweight, which makes the cast succeed.
            srcCSharp += "\t\t\treturn (flyweight)arrayOfFlyweights[index.ToString()];\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\n";
            srcCSharp += "\t\tprivate Hashtable arrayOfFlyweights;\n";
            srcCSharp += "\t}\n";
            srcCSharp += "}\n";
            srcCSharp += "\n";
            srcCSharp += "// ==========================================\n";

            AddSrcCSharp(srcCSharp, 0);

            DoneExplainPage();
            /* =======================================================
             * Explain 8
             * =======================================================*/
            CreateExplainPage();

            // Text-only page. Its last paragraph repeats the _what summary set in the constructor.
            info = "The flyweight object will only have very simple methods in it." +
                   "\n\nWe do not use this pattern for complex objects, no sense in storing a huge " +
                   "context for a complex object and then passing it around in every call." +
                   "\n\nFlyweight - Simple methods only";
            AddDescr1(info);

            DoneExplainPage();

            /* =======================================================
             * Explain 9
             * =======================================================*/
            CreateExplainPage();

            // The description is built in two parts. The second part starts without a leading
            // space, so the first part's trailing space keeps the words apart.
            info = "* Now we create a small test fragment so we can walk through the ";
            info += "pattern to see how it works.";
            AddDescr1(info);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            // The C++ test program runs the same steps as the C# one: two contexts, one factory, a
            // shared flyweight from index 4, and an unshared one made directly, each printing with
            // both contexts.
            srcCpp = "\n";
            srcCpp += "#include <stdio.h>\n";
            srcCpp += "#include <tchar.h>\n";
            srcCpp += "#include <string.h>\n";
            srcCpp += "\n";
            srcCpp += "#include \"flyweight.h\"\n";
            srcCpp += "#include \"flyweightFactory.h\"\n";
            srcCpp += "#include \"unsharedFlyweight.h\"\n";
            srcCpp += "\n";
            srcCpp += "using namespace Patterns;\n";
            srcCpp += "\n";
            srcCpp += "int _tmain(int argc, _TCHAR* argv[])\n";
            srcCpp += "{\n";
            // The listing's name field is char[10], so a name fits only with at most 9 characters
            // plus the terminator. "Fred" takes 5 bytes and "Wilma" takes 6.
            srcCpp += "\tExtrinsicContext context1, context2;\n";
            srcCpp += "\n";
            srcCpp += "\t// Define and initialize two contexts.\n";
            srcCpp += "\tstrcpy(context1.name,\"Fred\");\n";
            srcCpp += "\tstrcpy(context2.name,\"Wilma\");\n";
            srcCpp += "\n";
            srcCpp += "\tflyweight *fly;\n";
            srcCpp += "\tflyweightFactory *oFactory;\n";
            srcCpp += "\t// Create the factory, for shared 'flyweights'\n";
            srcCpp += "\toFactory = new flyweightFactory();\n";
            srcCpp += "\t// Get an indexed flyweight, create if it does not exist yet\n";
            // Index 4 is inside the factory's 1 to 10 range, so fly is never the null return here.
            srcCpp += "\tfly = oFactory->get(4);\n";
            srcCpp += "\n";
            srcCpp += "\t// Call the shared flyweight with 2 different contexts\n";
            srcCpp += "\tfly->print(&context1);\n";
            srcCpp += "\tfly->print(&context2);\n";
            srcCpp += "\n";
            srcCpp += "\tunsharedFlyweight *unsharedfly;\n";
            srcCpp += "\t// Directly create and unshared flyweight object.\n";
            srcCpp += "\tunsharedfly = new unsharedFlyweight();\n";
            srcCpp += "\n";
            srcCpp += "\t// Call the unshared flyweight with 2 different contexts\n";
            srcCpp += "\tunsharedfly->print(&context1);\n";
            srcCpp += "\tunsharedfly->print(&context2);\n";
            srcCpp += "\n";
            srcCpp += "\t// Wait for user to signal they are done\n";
            srcCpp += "\tprintf(\"\\nPress an key to quit...\");\n";
            srcCpp += "\tgetchar();\n";
            srcCpp += "\treturn 0;\n";
            srcCpp += "}\n";
            srcCpp += "\n";
            AddSrcCpp(srcCpp, 0);

            // The C# test program uses namespace Patterns to reach the classes from the earlier
            // listings. Its printed lines are what the last watch page reproduces.
            srcCSharp = "\n";
            srcCSharp += "using System;\n";
            srcCSharp += "using System.Collections.Generic;\n";
            srcCSharp += "using System.Linq;\n";
            srcCSharp += "using System.Text;\n";
            srcCSharp += "\n";
            srcCSharp += "using Patterns;\n";
            srcCSharp += "\n";
            srcCSharp += "namespace App_Flyweight\n";
            srcCSharp += "{\n";
            srcCSharp += "\tclass Program\n";
            srcCSharp += "\t{\n";
            srcCSharp += "\t\tstatic void Main(string[] args)\n";
            srcCSharp += "\t\t{\n";
            // Each struct local is assigned field by field. ExtrinsicContext has only the name
            // field, so setting it fully assigns the struct, as C# requires before the struct is
            // passed to print.
            srcCSharp += "\t\t\tExtrinsicContext context1, context2;\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\t// Define and initialize two contexts.\n";
            srcCSharp += "\t\t\tcontext1.name = \"Fred\";\n";
            srcCSharp += "\t\t\tcontext2.name = \"Wilma\";\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\tflyweight fly;\n";
            srcCSharp += "\t\t\tflyweightFactory oFactory;\n";
            srcCSharp += "\t\t\t// Create the factory, for shared 'flyweights'\n";
            srcCSharp += "\t\t\toFactory = new flyweightFactory();\n";
            srcCSharp += "\t\t\t// Get an indexed flyweight, create if it does not exist yet\n";
            // The static type is flyweight, so the call below goes through the virtual print and
            // runs sharedFlyweight's override.
            srcCSharp += "\t\t\tfly = oFactory.get(4);\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\t// Call the shared flyweight with 2 different contexts\n";
            srcCSharp += "\t\t\tfly.print(context1);\n";
            srcCSharp += "\t\t\tfly.print(context2);\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\tunsharedFlyweight unsharedfly;\n";
            srcCSharp += "\t\t\t// Directly create and unshared flyweight object.\n";
            srcCSharp += "\t\t\tunsharedfly = new unsharedFlyweight();\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\t// Call the unshared flyweight with 2 different contexts\n";
            srcCSharp += "\t\t\tunsharedfly.print(context1);\n";
            srcCSharp += "\t\t\tunsharedfly.print(context2);\n";
            srcCSharp += "\n";
            srcCSharp += "\t\t\t// Wait for user to signal they are done\n";
            srcCSharp += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            srcCSharp += "\t\t\tConsole.ReadKey();\n";
            srcCSharp += "\t\t}\n";
            srcCSharp += "\t}\n";
            srcCSharp += "}\n";
            srcCSharp += "\n";
            srcCSharp += "// ==========================================\n";
            AddSrcCSharp(srcCSharp, 0);

            DoneExplainPage();
        }

        /// <summary>
        /// Builds four work pages, using CreateWorkPage and DoneWorkPage instead of the
        /// explain-page calls: the two contexts, the shared flyweight calls, the unshared flyweight
        /// calls, and the expected output. outputStr is used only on the last page.
        /// </summary>
        private void MakeWatchPages() {
            string outputStr;
            // Starts the watch counter at zero. The constructor adds it into the step total after
            // this method returns.
            _iNumWatchSteps = 0;
            /* =======================================================
             * Watch 1
             * =======================================================*/
            CreateWorkPage();

            // The description arrives in several AddDescr1 calls. Each piece carries its own
            // spacing, such as the trailing space after 'caller ', because nothing here inserts a
            // separator between calls.
            AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
            AddDescr1("For our example, we will define two contexts that are each simply a different name.\n\n ");
            AddDescr1("This factory holds all the shared flyweights and gets one for the caller ");
            AddDescr1("based on index number.");

            // The snippets repeat the context setup from the test program listings, shown in both
            // languages.
            AddCodeCpp("ExtrinsicContext   context1, context2;");
            AddCodeCpp("   ");
            AddCodeCpp("   strcpy(context1.name,\"Fred\");");
            AddCodeCpp("   strcpy(context2.name,\"Wilma\");");
            AddCodeCSharp("ExtrinsicContext   context1, context2;");
            AddCodeCSharp("   ");
            AddCodeCSharp("   context1.name = \"Fred\";");
            AddCodeCSharp("   context2.name = \"Wilma\";");

            DoneWorkPage();
            /* =======================================================
             * Work 2
             * =======================================================*/
            CreateWorkPage();

            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("We can now call the factory and get a flyweight.\n\n ");
            AddDescr1("Then we can issue a 'print' call on the same flyweight object but with ");
            AddDescr1("two different contexts.\n");
            AddDescr1("The result is that the object first prints 'Fred' and then it prints 'Wilma'.");

            // Repeats the factory call and the two print calls from the test program. The trailing
            // note about 1 to 10 matches the C++ range check.
            AddCodeCpp("   fly = oFactory->get(4);  // Get flyweight 1 to 10");
            AddCodeCpp("   ");
            AddCodeCpp("   fly->print(&context1);");
            AddCodeCpp("   fly->print(&context2);");
            AddCodeCSharp("   fly = oFactory.get(4);  // Get flyweight 1 to 10");
            AddCodeCSharp("   ");
            AddCodeCSharp("   fly.print(context1);");
            AddCodeCSharp("   fly.print(context2);");

            DoneWorkPage();
            /* =======================================================
             * Work 3
             * =======================================================*/
            CreateWorkPage();

            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("We can also create an unshared flyweight.\n\n ");
            AddDescr1("Then we can issue a 'print' call on the unshared flyweight object but with ");
            AddDescr1("two different contexts.\n");
            AddDescr1("The result is that the object first prints 'Fred' and then it prints 'Wilma'.");

            // Shows the unshared flyweight being made with new rather than through the factory, as
            // its header block allows.
            AddCodeCpp("   unsharedfly = new unsharedFlyweight();");
            AddCodeCpp("   ");
            AddCodeCpp("   unsharedfly->print(&context1);");
            AddCodeCpp("   unsharedfly->print(&context2);");
            AddCodeCSharp("   unsharedfly = new unsharedFlyweight();");
            AddCodeCSharp("   ");
            AddCodeCSharp("   unsharedfly.print(context1);");
            AddCodeCSharp("   unsharedfly.print(context2);");

            DoneWorkPage();
            /* =======================================================
             * Work 4
             * =======================================================*/
            CreateWorkPage();

            // The expected output is built as one string and added with a single AddDescr1 call.
            // Its lines follow the C# listing's Console messages in run order, so changing any of
            // those messages in the listings requires the same change here.
            outputStr = "WATCHING IT WORK - results\n";

            outputStr += "\n";
            outputStr += "flyweightFactory constructor called\n";
            outputStr += "flyweightFactory.get called with index 4\n";
            outputStr += "flyweightFactory.get is creating new sharedFlyweight\n";
            // The base constructor's line comes before the subclass's line because C# runs the
            // base constructor first. Each flyweight created therefore shows two constructor lines
            // in that order.
            outputStr += "flyweight constructor called\n";
            outputStr += "sharedFlyweight constructor called\n";
            outputStr += "sharedFlyweight.print called, 'Fred'\n";
            outputStr += "...sharedFlyweight uses very limited internal state\n";
            // The same sharedFlyweight object prints twice, once per context. Only the quoted name
            // changes, from Fred to Wilma.
            outputStr += "sharedFlyweight.print called, 'Wilma'\n";
            outputStr += "...sharedFlyweight uses very limited internal state\n";
            // The unshared object is a second, separate flyweight, so the base constructor message
            // appears again before its own constructor line.
            outputStr += "flyweight constructor called\n";
            outputStr += "unsharedFlyweight constructor called\n";
            outputStr += "unsharedFlyweight.print called, 'Fred'\n";
            outputStr += "...unsharedFlyweight can have extensive internal state\n";
            outputStr += "unsharedFlyweight.print called, 'Wilma'\n";
            outputStr += "...unsharedFlyweight can have extensive internal state\n";
            outputStr += "\n";
            // Reproduces the test program's closing prompt. It is the last line printed before the
            // program waits for a key.
            outputStr += "Press an key to quit...\n";
            outputStr += "\n";

            AddDescr1(outputStr);

            DoneWorkPage();
        }
    }
}
