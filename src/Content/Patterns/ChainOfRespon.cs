/*
 * Builds the teaching material for the Chain Of Responsibility pattern on top of PatternBase, and
 * does all of its work inside the constructor. The constructor first fills the inherited text
 * fields and the picture. It then calls MakeExplainPages, which produces six explain pages that
 * pair prose with short C++ and C# snippets and, on most pages, full C++ and C# source listings
 * assembled line by line in a string. Next it calls MakeWatchPages, which produces five work pages
 * that walk through the sample run and close with its expected console output. Each builder zeroes
 * its own step counter on entry, so _NumOfSteps can only be computed after both have run.
 */
using System;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
   /// <summary>
   /// Declares no fields of its own. Everything it sets is inherited from PatternBase, so it
   /// carries no state beyond what the constructor writes there.
   /// </summary>
   class ChainOfRespon : PatternBase
   {
      /// <summary>
      /// The steps run in a fixed order: text and picture first, then the explain pages, then the
      /// watch pages, and last the step total, which reads the two counters the page builders leave
      /// behind.
      /// </summary>
      public ChainOfRespon()
      {
         // _Header and _title carry the same pattern name, and _ToolTip joins that name with the
         // sentence also stored in _phrase. A wording change therefore has to be made in each of
         // these strings separately.
         _Header = "Chain Of Responsibility";
         _ToolTip = "Pattern: Chain Of Responsibility - Pass an event down a prioritized"
            + " chain of class objects until one handles it.";
         _title = "Chain Of Responsibility";
         _what = "Chain Of Responsibility - Prioritized handlers of events.";
         _phrase = "Pass an event down a prioritized chain of class objects until"
            + " one handles it.";
         // One string built by concatenation, where each "\n\n" pair starts a new paragraph. That
         // gives five paragraphs: the general idea, passing an unknown event on, stopping at the
         // handler, the GUI update that every object receives, and the mouse-down event taken by
         // the first control that gets it.
         _why = "Nested objects of different types usually handle different kinds"
            + " of events."
            + "\n\nWhen a top level object gets an event type that it does not know"
            + " how to handle, then it passes that event on down the line."
            + "\n\nWhen the event finally gets to an object that understands the event"
            + " and knows how to handle it, then it handles the event and does not"
            + " pass it any further down the chain."
            + "\n\nGUI elements are a prime example of a chain that an event can go"
            + " down. When you have nested windows and in those windows you have"
            + " nested controls. Some events you will what all the nested objects"
            + " to get, such as an 'update' event. This type of event each object"
            + " will respond to, by redrawing itself, and will also pass on to it's"
            + " parent."
            + "\n\nOther types of events, like a 'mouse down' will be handled by only"
            + " first control or window that gets it.";
         // Strongly typed resource property, so an image named ChainOfRespon must exist in the
         // project resources for this to compile.
         _Picture = Properties.Resources.ChainOfRespon;

         MakeExplainPages();		// Where we add pages explaining how it works
         MakeWatchPages();		// Where we add pages explaining watching it work
         // Assigned once here from the values the two builders leave, so a page added after this
         // line is not reflected in _NumOfSteps. The constant 2 is added on top of both counts.
         _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
      }

      /// <summary>
      /// Every page follows one sequence: CreateExplainPage, optionally AddInterface or AddClass,
      /// AddDescr1 with the prose, short snippets through AddCodeCpp and AddCodeCSharp, full
      /// listings through AddSrcCpp and AddSrcCSharp, then DoneExplainPage. The six pages cover
      /// Ichain, Ihandler, classOne, classTwo, a prose summary and the test program, in that order.
      /// </summary>
      private void MakeExplainPages()
      {
         // Zeroed on entry. The constructor reads this counter only after the method returns.
         _iNumExplainSteps = 0;

         // ====== Interface 1 - the "chainable" interface =================
         //  Each of the objects are subclassed off this interface in addition
         //  to their normal base objects. This way we can issue a standard
         //  call to them through the interface. Also add in the ability for
         //  them to pass an event to another object, so that they can use
         //  standard interfaces to this.
         // ------------
         CreateExplainPage();				// First explain page
         // The two interface pages register through AddInterface and the two concrete class pages
         // through AddClass. The summary and test program pages use neither.
         AddInterface("Ichain");			// We ae adding an interface class
         string sDescr = "First we create 'Ichain' as a common interface that"
            + " all objects will support.\n\nThis has the call to set the next one"
            + " in the chain (using 'setSuccessor') as well as a standard way to"
            + " get a chained event (using 'chainedEvent').";
         AddDescr1(sDescr);
         // The short snippets show only signatures. The C++ form takes a pointer and marks
         // chainedEvent virtual, while the C# form elides the bodies with "...".
         AddCodeCpp("  void setSuccessor(Ichain *succ);");
         AddCodeCpp("  ");
         AddCodeCpp("  virtual void chainedEvent(int evtID);");
         AddCodeCSharp("  void setSuccessor(Ichain succ) ...");
         AddCodeCSharp("  ");
         AddCodeCSharp("  void chainedEvent(int evtID) ...");

         //  Standard header for all the source code
         string sHeader = "// Pattern: Chain Of Responsibility\n";
         // sHeader is spliced into the .h part, the .cpp part and the C# listing, so this comment
         // block appears three times across the Ichain listings. Each later object page rebuilds
         // it and reuses it the same way.
         sHeader += "// Object: Ichain\n";
         sHeader += "// Purpose: Chain of Responsibility class.\n";
         sHeader += "// Relationships: Base, so none.\n";
         sHeader += "// Methods:\n";
         sHeader += "//     setSuccessor - Tells this class who to pass the event\n";
         sHeader += "//             on to if it does not handle it.\n";
         sHeader += "//     chainedEvent - Event to handle, or pass on to the successor.\n";

         // The C++ listing carries two files in one string, Ichain.h followed by Ichain.cpp. A row
         // of equals signs separates them, and a "// File:" line names each part.
         string sCode = "";
         sCode += "\n";
         sCode += "#pragma once\n";
         sCode += "// File: Ichain.h\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "class Ichain\n";
         sCode += "{\n";
         sCode += "public:\n";
         sCode += "\tIchain(void);\n";
         sCode += "\t~Ichain(void);\n";
         sCode += "\n";
         sCode += "\t// Set the successor that we will pass off to, if we can not handle\n";
         sCode += "\t// the call.\n";
         sCode += "\tvoid setSuccessor(Ichain *succ);\n";
         sCode += "\n";
         sCode += "\t// Event to handle, or pass on to the successor\n";
         // Declared virtual in the emitted header, so a call through the Ichain pointer stored in
         // mSuccessor reaches the override in classOne or classTwo rather than this default body.
         sCode += "\tvirtual void chainedEvent(int evtID);\n";
         sCode += "\n";
         sCode += "protected:\n";
         sCode += "\t// Local storage for the successor we will pass off to.\n";
         sCode += "\tIchain *mSuccessor;\n";
         sCode += "};\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         sCode += "\n";
         sCode += "#include <stdio.h>\n";
         sCode += "#include \"Ichain.h\"\n";
         sCode += "\n";
         sCode += "// File: Ichain.cpp\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "Ichain::Ichain(void)\n";
         sCode += "{\n";
         // Inside the C# literal, "\\n" becomes a backslash followed by n in the emitted C++,
         // which is the escape printf needs. The trailing "\n" only ends the emitted source line,
         // so the listing gains printf("Ichain constructor called\n"); on a line of its own.
         sCode += "\tprintf(\"Ichain constructor called\\n\");\n";
         sCode += "\t// No successor yet\n";
         // The emitted constructor starts with no successor. The checks against 0 in chainedEvent
         // rely on this, so that a lone object, or the last one in a chain, stops forwarding.
         sCode += "\tmSuccessor = 0;\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "Ichain::~Ichain(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"Ichain destructor called\\n\");\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "void Ichain::chainedEvent(int evtID)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"Ichain chainedEvent called\\n\");\n";
         sCode += "\t// This routine will be overridden if class can handle any events\n";
         // The default body does no handling and only forwards, so a class that does not override
         // it passes every event along. Forwarding ends at the object whose mSuccessor is 0.
         sCode += "\tif (mSuccessor != 0)\n";
         sCode += "\t\tmSuccessor->chainedEvent(evtID);\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// Set the successor that we will pass off to, if we can not handle\n";
         sCode += "// the call.\n";
         sCode += "void Ichain::setSuccessor(Ichain *succ)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"Ichain setSuccessor called\\n\");\n";
         sCode += "\tmSuccessor = succ; \n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCpp(sCode, 0);				// Add source code for the C++ stuff

         // sCode is cleared and reused for the C# listing, so the C++ text has to be handed to
         // AddSrcCpp before this reset. The same clear-and-reuse happens on every page.
         sCode = "";
         sCode += "\n";
         sCode += "using System;\n";
         sCode += "\n";
         sCode += "// File: Ichain.cs\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns\n";
         sCode += "{\n";
         sCode += "\n";
         // In the C# listing Ichain is an interface with no bodies and no fields, so there is no
         // shared default forwarding and no shared successor storage. Each implementing class
         // keeps its own mSuccessor and writes its own forwarding code.
         sCode += "\tpublic interface Ichain\n";
         sCode += "\t{\n";
         sCode += "\t\t// Set the successor object for this object to 'chain' to\n";
         sCode += "\t\tvoid setSuccessor(Ichain succ);\n";
         sCode += "\n";
         sCode += "\t\t// Called with a 'chainable' event\n";
         sCode += "\t\tvoid chainedEvent(int evtID);\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCSharp(sCode, 0);			// Add source code for the C#

         DoneExplainPage();                 // Done with the Explain page


         // ====== Interface 2 - normal object interface ===================
         //  These are the interfaces that we normally have and may use
         //  for other purposes, in conjunction with the 'Chain Of
         //  Responsibility' interface.
         //  We will just be deriving our other tested classes
         //  off this interface so that the classes can all be used
         //  either way and support multiple interfaces.
         // ------------
         CreateExplainPage();				// Next explain page
         // Registered through AddInterface like Ichain, although both listings below declare
         // Ihandler as a class whose only members are its constructor and, in C++, its destructor.
         AddInterface("Ihandler");			// We are adding an interface class
         // The text allows derived classes any number of ordinary base classes alongside Ichain.
         // The samples use exactly one, Ihandler.
         sDescr = "Now we will create 'Ihandler' as a standard interface for all"
            + " our objects.\n\nThis is the base for all standard objects, this"
            + " is not the chain interfaces and are the normal object interfaces.\n"
            + "\nWe could have any number of base classes since the derived classes"
            + " will also all include the 'Ichain' class as an interface.\n";
         AddDescr1(sDescr);
         AddCodeCpp("class Ihandler");
         AddCodeCpp("{");
         AddCodeCpp("public:");
         AddCodeCpp("  Ihandler(void);");
         AddCodeCpp("  ~Ihandler(void);");
         AddCodeCpp("};");
         // The C# snippet declares Ihandler as a class because C# permits one base class plus any
         // number of interfaces. This is why classOne and classTwo list Ihandler first and Ichain
         // second.
         AddCodeCSharp("public class Ihandler");
         AddCodeCSharp("{");
         AddCodeCSharp("   public Ihandler()");
         AddCodeCSharp("   {");
         AddCodeCSharp("   }");
         AddCodeCSharp("}");

         // Standard header for all the CodeBox source code
         sHeader = "// Pattern: Chain Of Responsibility\n";
         sHeader += "// Object: Ihandler\n";
         // The Purpose text spans two C# literals, and the newline ends the combined piece. As a
         // result, "//    into a 'Ichain' object." sits on its own comment line in the emitted
         // header.
         sHeader += "// Purpose: This is a base class being used as an object that we"
            + " convert\n";
         sHeader += "//    into a 'Ichain' object.\n";
         sHeader += "// Relationships: Base, so none.\n";
         sHeader += "// Methods:\n";
         sHeader += "//     none\n";

         // Same two-part layout as the Ichain listing, Ihandler.h then Ihandler.cpp. Its
         // constructor and destructor only print that they were called.
         sCode = "";
         sCode += "\n";
         sCode += "#pragma once\n";
         sCode += "\n";
         sCode += "// File: Ihandler.h\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "class Ihandler\n";
         sCode += "{\n";
         sCode += "public:\n";
         sCode += "\tIhandler(void);\n";
         sCode += "\t~Ihandler(void);\n";
         sCode += "};\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         sCode += "\n";
         sCode += "#include <stdio.h>\n";
         sCode += "#include \"Ihandler.h\"\n";
         sCode += "// File: Ihandler.cpp\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "Ihandler::Ihandler(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"Ihandler constructor called\\n\");\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "Ihandler::~Ihandler(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"Ihandler destructor called\\n\");\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCpp(sCode, 0);				// Add source code for the C++

         sCode = "";
         sCode += "\n";
         sCode += "using System;\n";
         sCode += "\n";
         sCode += "// File: Ihandler.cs\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns\n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "\tpublic class Ihandler\n";
         sCode += "\t{\n";
         sCode += "\t\tpublic Ihandler()\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tConsole.WriteLine(\"Ihandler constructor called\\n\");\n";
         sCode += "\t\t}\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCSharp(sCode, 0);			// Add source code for the C#

         DoneExplainPage();                 // Done with the Explain page

         // ====== The first tested and derived object =====================
         //  This is a test object that we will derive off both the "chain"
         //  interface and the normal object interface.
         // ------------
         CreateExplainPage();				// Next explain page
         // First concrete class page, registered through AddClass where the two interface pages
         // used AddInterface.
         AddClass("classOne");
         sDescr = "We make 'classOne' defined to support the 'Ihandler' and "
            + "'Ichain' interfaces.\n\nWe also add support for all interface methods.";
         AddDescr1(sDescr);
         // In the C++ form, classOne inherits the successor field and setSuccessor from Ichain and
         // overrides only chainedEvent, which is why the snippet lists just that method.
         AddCodeCpp("class classOne : public Ihandler, public Ichain");
         AddCodeCpp("{");
         AddCodeCpp("...");
         AddCodeCpp("  void chainedEvent(int evtID);  // Get an event");
         AddCodeCpp("};");
         AddCodeCSharp("class classOne : Ihandler, Ichain");
         AddCodeCSharp("{");
         AddCodeCSharp("...");
         AddCodeCSharp("  public void chainedEvent(int evtID) ...  // Get an event");
         AddCodeCSharp("}");

         // Standard header for all the CodeBox source code
         sHeader = "// Pattern: Chain Of Responsibility\n"
         + "// Object: classOne\n"
         + "// Purpose: Full object, derived from both 'Ichain' base class\n"
         + "//     that has all the 'Chain Of Responsibility' calls, and\n"
         + "//     from 'Ihandler' which is a standard base class.\n"
         + "// Relationships: Derived from 'Ihandler' as a standard type of\n"
         + "//     object would.  Also derived from 'Ichain' in order to get\n"
         + "//     all the 'Chain Of Responsibility' functionality.\n"
         + "// Methods:\n"
         + "//     chainedEvent - Event to handle, or pass on to the successor.\n"
         + "//     setSuccessor - Set the Successor to pass the event to.\n"
         ;

         sCode = "";
         sCode += "\n";
         sCode += "#pragma once\n";
         sCode += "#include <string.h>\n";
         sCode += "\n";
         sCode += "#include \"Ihandler.h\"\n";
         sCode += "#include \"Ichain.h\"\n";
         sCode += "\n";
         sCode += "// File: classOne.h\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "class classOne : public Ihandler, public Ichain\n";
         sCode += "{\n";
         sCode += "public:\n";
         sCode += "\tclassOne(void);\n";
         // Two emitted constructors. The default one sets mEventID to 0 and mName to an empty
         // string, while the other stores the given ID and copies the given name. The test program
         // uses only the second.
         sCode += "\tclassOne(int evtID, char *name);\n";
         sCode += "\t~classOne(void);\n";
         sCode += "\n";
         sCode += "\t// Subclassed from 'Ichain'\n";
         sCode += "\tvoid chainedEvent(int evtID);\n";
         sCode += "\n";
         sCode += "private:\n";
         // mEventID alone decides whether an object handles or forwards. If two objects in a chain
         // were given the same ID, the one nearer the entry point would take the event, and the
         // other would never see it.
         sCode += "\tint mEventID; // Event we handle, all others are passed along\n";
         sCode += "\tchar mName[20]; // Name of our object, for debugging\n";
         sCode += "};\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         sCode += "\n";
         sCode += "#include <stdio.h>\n";
         sCode += "#include <stdlib.h>\n";
         sCode += "#include <string.h>\n";
         sCode += "\n";
         sCode += "#include \"classOne.h\"\n";
         sCode += "\n";
         sCode += "// File: classOne.cpp\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "classOne::classOne(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"classOne constructor called\\n\");\n";
         sCode += "\t// Event ID we are to handle, not set yet\n";
         sCode += "\tmEventID = 0;\n";
         sCode += "\tmName[0] = 0;\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "classOne::classOne(int evtID, char *name)\n";
         sCode += "{\n";
         // The log text is assembled with strcpy, _ltoa in base 10 and strcat, then printed. For
         // evtID 1 and name "one" the printed line is "classOne constructor called with ID of 1
         // and name 'one'".
         sCode += "\tchar str[100], sVal[10];\n";
         sCode += "\tstrcpy(str,\"classOne constructor called with ID of \");\n";
         sCode += "\t_ltoa(evtID,sVal,10);\n";
         sCode += "\tstrcat(str,sVal);\n";
         sCode += "\tstrcat(str,\" and name '\");\n";
         sCode += "\tstrcat(str,name);\n";
         sCode += "\tstrcat(str,\"'\\n\");\n";
         sCode += "\tprintf(str);\n";
         sCode += "\t// Event ID we are to handle, not set yet\n";
         sCode += "\tmEventID = evtID;\n";
         sCode += "\tstrcpy(mName,name);\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "classOne::~classOne(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"classOne destructor called\\n\");\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "void classOne::chainedEvent(int evtID)\n";
         sCode += "{\n";
         sCode += "\tchar str[100], sVal[10];\n";
         sCode += "\tstrcpy(str,\"classOne chainedEvent called with \");\n";
         sCode += "\t_ltoa(evtID,sVal,10);\n";
         sCode += "\tstrcat(str,sVal);\n";
         sCode += "\tstrcat(str,\"\\n\");\n";
         sCode += "\tprintf(str);\n";
         sCode += "\t// See if the event that we handle\n";
         // An object handles exactly one event ID, the one given to its constructor. A match ends
         // the call at this object, and any other ID goes to the successor.
         sCode += "\tif (evtID == mEventID)\n";
         sCode += "\t{\n";
         sCode += "\t\t// Say we handle this one\n";
         sCode += "\t\tint\t\ti;\n";
         sCode += "\t\ti = evtID;\t// Statement here, so we can put a breakpoint here\n";
         sCode += "\t\tprintf(\"...classOne.chainedEvent handles it\\n\");\n";
         sCode += "\t}\n";
         sCode += "\telse\n";
         sCode += "\t{\n";
         sCode += "\t\t// Do not handle some of them, pass them on\n";
         // The C++ version prints "passes on" before testing mSuccessor, so the message appears
         // whether or not a successor exists. With none, the event goes no further.
         sCode += "\t\tprintf(\"...classOne.chainedEvent passes on\\n\");\n";
         sCode += "\t\tif (mSuccessor != 0)\n";
         sCode += "\t\t\tmSuccessor->chainedEvent(evtID);\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCpp(sCode, 0);				// Add source code for the C++

         sCode = "";
         sCode += "\n";
         sCode += "using System;\n";
         sCode += "\n";
         sCode += "// File: classOne.cs\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns\n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "\tpublic class classOne : Ihandler, Ichain\n";
         sCode += "\t{\n";
         // The C# classOne has only the two-argument constructor. It logs, stores the ID and name,
         // and sets mSuccessor to null, so the object ends a chain until setSuccessor is called on
         // it.
         sCode += "\t\tpublic classOne(int evtID, string name)\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tstring str;\n";
         sCode += "\t\t\tstr = \"classOne constructor called with ID of \" + evtID.ToString()\n";
         sCode += "\t\t\t\t+ \" and name '\" + name + \"'\";\n";
         sCode += "\t\t\tConsole.WriteLine(str);\n";
         sCode += "\t\t\tmEventID = evtID;\n";
         sCode += "\t\t\tmName = name;\n";
         sCode += "\t\t\tmSuccessor = null;\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tpublic void chainedEvent(int evtID)\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tConsole.WriteLine(\"classOne.chainedEvent called with \" + evtID.ToString());\n";
         // Same decision as the C++ version, but here "passes on" is written only inside the null
         // check. An unmatched event at the end of the chain therefore leaves just the "called
         // with" line in the output.
         sCode += "\t\t\tif (evtID == mEventID)\n";
         sCode += "\t\t\t{\n";
         sCode += "\t\t\t\t// Say we handle this one\n";
         sCode += "\t\t\t\tConsole.WriteLine(\"...classOne.chainedEvent handles \" + evtID.ToString());\n";
         sCode += "\t\t\t}\n";
         sCode += "\t\t\telse\n";
         sCode += "\t\t\t{\n";
         sCode += "\t\t\t\t// Do not handle some of them, pass them on\n";
         sCode += "\t\t\t\tif (mSuccessor != null)\n";
         sCode += "\t\t\t\t{\n";
         sCode += "\t\t\t\t\tConsole.WriteLine(\"...classOne.chainedEvent passes on \" + evtID.ToString());\n";
         sCode += "\t\t\t\t\tmSuccessor.chainedEvent(evtID);\n";
         sCode += "\t\t\t\t}\n";
         sCode += "\t\t\t}\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tpublic void setSuccessor(Ichain succ) \n";
         sCode += "\t\t{ \n";
         // setSuccessor logs succ.ToString(), which for a class without its own ToString gives the
         // namespace-qualified type name. That is where "Patterns.classOne" on the results page
         // comes from, and it also means the sample expects a non-null successor here.
         sCode += "\t\t\tConsole.WriteLine(\"classOne.setSuccessor called with '\" + succ.ToString() + \"'\");\n";
         sCode += "\t\t\tmSuccessor = succ;\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tprivate int mEventID; // Event we handle, all others are passed along\n";
         sCode += "\t\tprivate string\tmName;\n";
         // Typed as Ichain, so any implementing object can follow: a classOne after a classTwo as
         // in the test, or another instance of the same class.
         sCode += "\t\tprotected Ichain mSuccessor;\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCSharp(sCode, 0);			// Add source code for the C#
         DoneExplainPage();                 // Done with the Explain page


         // ====== The second tested and derived object ====================
         //  This is a test object that we will derive off both the "chain"
         //  interface, and the normal object interface.
         // ------------
         CreateExplainPage();				// Next explain page
         // classTwo's page mirrors classOne's, with the class name swapped into every string. A
         // change to the classOne listings needs the same change here to keep the two pages in
         // step.
         AddClass("classTwo");
         sDescr = "We make 'classTwo' defined to support the 'Ihandler' and "
            + "'Ichain' interfaces.\n\nWe also add support for all interface methods.";
         AddDescr1(sDescr);
         AddCodeCpp("class classTwo : public Ihandler, public Ichain");
         AddCodeCpp("{");
         AddCodeCpp("...");
         AddCodeCpp("  void chainedEvent(int evtID);  // Get an event");
         AddCodeCpp("};");
         AddCodeCSharp("class classTwo : Ihandler, Ichain");
         AddCodeCSharp("{");
         AddCodeCSharp("...");
         AddCodeCSharp("  public void chainedEvent(int evtID) ...  // Get an event");
         AddCodeCSharp("}");

         // Standard header for all the CodeBox source code
         sHeader = "// Pattern: Chain Of Responsibility\n"
         + "// Object: classTwo\n"
         + "// Purpose: Full object, derived from both 'Ichain' base class\n"
         + "//     that has all the 'Chain Of Responsibility' calls, and\n"
         + "//     from 'Ihandler' which is a standard base class.\n"
         + "// Relationships: Derived from 'Ihandler' as a standard type of\n"
         + "//     object would.  Also derived from 'Ichain' in order to get\n"
         + "//     all the 'Chain Of Responsibility' functionality.\n"
         + "// Methods:\n"
         + "//     chainedEvent - Event to handle, or pass on to the successor.\n"
         + "//     setSuccessor - Set the Successor to pass the event to.\n"
         ;

         // C++ listing identical in structure to classOne's, with classTwo in the file names, the
         // class name and every printed message.
         sCode = "";
         sCode += "\n";
         sCode += "#pragma once\n";
         sCode += "#include <string.h>\n";
         sCode += "\n";
         sCode += "#include \"Ihandler.h\"\n";
         sCode += "#include \"Ichain.h\"\n";
         sCode += "\n";
         sCode += "// File: classTwo.h\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "class classTwo : public Ihandler, public Ichain\n";
         sCode += "{\n";
         sCode += "public:\n";
         sCode += "\tclassTwo(void);\n";
         sCode += "\tclassTwo(int evtID, char *name);\n";
         sCode += "\t~classTwo(void);\n";
         sCode += "\n";
         sCode += "\t// Subclassed from 'Ichain'\n";
         sCode += "\tvoid chainedEvent(int evtID);\n";
         sCode += "\n";
         sCode += "private:\n";
         sCode += "\tint mEventID; // Event we handle, all others are passed along\n";
         sCode += "\tchar mName[20]; // Name of our object, for debugging\n";
         sCode += "};\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         sCode += "\n";
         sCode += "#include <stdio.h>\n";
         sCode += "#include <stdlib.h>\n";
         sCode += "#include <string.h>\n";
         sCode += "\n";
         sCode += "#include \"classTwo.h\"\n";
         sCode += "// File: classTwo.cpp\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns \n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "classTwo::classTwo(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"classTwo constructor called\\n\");\n";
         sCode += "\t// Event ID we are to handle, not set yet\n";
         sCode += "\tmEventID = 0;\n";
         sCode += "\tmName[0] = 0;\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "classTwo::classTwo(int evtID, char *name)\n";
         sCode += "{\n";
         sCode += "\tchar str[100], sVal[10];\n";
         sCode += "\tstrcpy(str,\"classTwo constructor called with ID of \");\n";
         sCode += "\t_ltoa(evtID,sVal,10);\n";
         sCode += "\tstrcat(str,sVal);\n";
         sCode += "\tstrcat(str,\" and name '\");\n";
         sCode += "\tstrcat(str,name);\n";
         sCode += "\tstrcat(str,\"'\\n\");\n";
         sCode += "\tprintf(str);\n";
         sCode += "\t// Event ID we are to handle, not set yet\n";
         sCode += "\tmEventID = evtID;\n";
         sCode += "\tstrcpy(mName,name);\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "classTwo::~classTwo(void)\n";
         sCode += "{\n";
         sCode += "\tprintf(\"classTwo destructor called\\n\");\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "void classTwo::chainedEvent(int evtID)\n";
         sCode += "{\n";
         sCode += "\tchar str[100], sVal[10];\n";
         sCode += "\tstrcpy(str,\"classTwo chainedEvent called with \");\n";
         sCode += "\t_ltoa(evtID,sVal,10);\n";
         sCode += "\tstrcat(str,sVal);\n";
         sCode += "\tstrcat(str,\"\\n\");\n";
         sCode += "\tprintf(str);\n";
         sCode += "\t// See if the event that we handle\n";
         sCode += "\tif (evtID == mEventID)\n";
         sCode += "\t{\n";
         sCode += "\t\t// Say we handle this one\n";
         sCode += "\t\tint\t\ti;\n";
         sCode += "\t\ti = evtID;\t// Statement here, so we can put a breakpoint here\n";
         sCode += "\t\tprintf(\"...classTwo.chainedEvent handles it\\n\");\n";
         sCode += "\t}\n";
         sCode += "\telse\n";
         sCode += "\t{\n";
         sCode += "\t\t// Do not handle some of them, pass them on\n";
         sCode += "\t\tprintf(\"...classTwo.chainedEvent passes on\\n\");\n";
         sCode += "\t\tif (mSuccessor != 0)\n";
         sCode += "\t\t\tmSuccessor->chainedEvent(evtID);\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "} // namespace Patterns\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCpp(sCode, 0);				// Add source code for the C++

         sCode = "";
         // Assignment rather than append, so this listing begins at the using line. The other C#
         // listings each start with a blank line.
         sCode = "using System;\n";
         sCode += "\n";
         sCode += "// File: classTwo.cs\n";
         sCode += sHeader;
         sCode += "\n";
         sCode += "namespace Patterns\n";
         sCode += "{\n";
         sCode += "\n";
         sCode += "\tpublic class classTwo : Ihandler, Ichain\n";
         sCode += "\t{\n";
         sCode += "\t\tpublic classTwo(int evtID, string name)\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tstring str;\n";
         sCode += "\t\t\tstr = \"classTwo constructor called with ID of \" + evtID.ToString()\n";
         sCode += "\t\t\t\t+ \" and name '\" + name + \"'\";\n";
         sCode += "\t\t\tConsole.WriteLine(str);\n";
         sCode += "\t\t\tmEventID = evtID;\n";
         sCode += "\t\t\tmName = name;\n";
         sCode += "\t\t\tmSuccessor = null;\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tpublic void chainedEvent(int evtID)\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tConsole.WriteLine(\"classTwo.chainedEvent called with \" + evtID.ToString());\n";
         sCode += "\t\t\tif (evtID == mEventID)\n";
         sCode += "\t\t\t{\n";
         sCode += "\t\t\t\t// Say we handle this one\n";
         sCode += "\t\t\t\tConsole.WriteLine(\"...classTwo.chainedEvent handles \" + evtID.ToString());\n";
         sCode += "\t\t\t}\n";
         sCode += "\t\t\telse\n";
         sCode += "\t\t\t{\n";
         sCode += "\t\t\t\t// Do not handle some of them, pass them on\n";
         sCode += "\t\t\t\tif (mSuccessor != null)\n";
         sCode += "\t\t\t\t{\n";
         sCode += "\t\t\t\t\tConsole.WriteLine(\"...classTwo.chainedEvent passes on \" + evtID.ToString());\n";
         sCode += "\t\t\t\t\tmSuccessor.chainedEvent(evtID);\n";
         sCode += "\t\t\t\t}\n";
         sCode += "\t\t\t}\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tpublic void setSuccessor(Ichain succ) \n";
         sCode += "\t\t{ \n";
         sCode += "\t\t\tConsole.WriteLine(\"classTwo.setSuccessor called with '\" + succ.ToString() + \"'\");\n";
         sCode += "\t\t\tmSuccessor = succ;\n";
         sCode += "\t\t}\n";
         sCode += "\n";
         sCode += "\t\tprivate int mEventID; // Event we handle, all others are passed along\n";
         sCode += "\t\tprivate string\tmName;\n";
         sCode += "\t\tprotected Ichain mSuccessor;\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCSharp(sCode, 0);			// Add source code for the C#
         DoneExplainPage();                 // Done with the Explain page


         // ===== Explain the result ========================================
         CreateExplainPage();				// Next explain page
         // Summary page: prose only, with no interface or class registered and no snippets or
         // listings.
         sDescr = "This is a simple daisy chain of objects.\n\nEach object only"
            + " knows about the one object that it passes off events to that it"
            + " can not handle.\n\nThe caller sets the order and priority of each"
            + " object by telling each object who it should pass events off to."
            + "\n\nChain Of Responsibility - Prioritized handlers of events\n";
         AddDescr1(sDescr);
         DoneExplainPage();				// Done with Explain page


         // ====== Last explain page - the app code =========================
         // Now we build a simple test app as an example.
         // One for CPP and one for CSharp :)
         CreateExplainPage();
         // The description ends with two newlines, one inside the literal and one appended after
         // it.
         sDescr = "* Now we create a small test fragment so we can walk through the " 	
            + "pattern to see how it works.\n";
         sDescr += "\n";
         AddDescr1(sDescr);
         // The short snippets only outline the entry points with "...". The complete test programs
         // follow as listings.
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

         // Now build the actual source code for the example C++ code
         sCode = "";
         sCode += "\n";
         sCode += "#include <stdio.h>\n";
         sCode += "#include <tchar.h>\n";
         sCode += "\n";
         sCode += "#include \"classOne.h\"\n";
         sCode += "#include \"classTwo.h\"\n";
         sCode += "\n";
         sCode += "using namespace Patterns;\n";
         sCode += "\n";
         // _tmain and _TCHAR come from tchar.h, which the listing includes above.
         sCode += "int _tmain(int argc, _TCHAR* argv[])\n";
         sCode += "{\n";
         // Trace of the emitted program: one handles ID 1, two handles ID 2, and
         // two->setSuccessor(one) makes the chain two then one. chainedEvent(1) reaches two, fails
         // 1 == 2, and is forwarded to one, which handles it. chainedEvent(2) is handled by two
         // and never reaches one.
         sCode += "\tclassOne *one;\n";
         sCode += "\tclassTwo *two;\n";
         sCode += "\n";
         sCode += "\t// Create first object in the chain\n";
         sCode += "\tone = new classOne(1,\"one\");\n";
         sCode += "\n";
         sCode += "\t// Create second object in the chain\n";
         sCode += "\ttwo = new classTwo(2,\"two\");\n";
         sCode += "\n";
         sCode += "\t// Call 'two' with an event to be passed off to 'one'\n";
         sCode += "\ttwo->setSuccessor(one);\n";
         sCode += "\n";
         sCode += "\t// Call 'two' with an event to be passed off to 'one'\n";
         sCode += "\ttwo->chainedEvent(1);\n";
         sCode += "\n";
         sCode += "\t// Call 'two' with an event for itself\n";
         sCode += "\ttwo->chainedEvent(2);\n";
         sCode += "\n";
         sCode += "\t// Wait for user to signal they are done\n";
         sCode += "\tprintf(\"\\nPress an key to quit...\");\n";
         sCode += "\tgetchar();\n";
         sCode += "\treturn 0;\n";
         sCode += "}\n";
         sCode += " \n";
         AddSrcCpp(sCode, 0);				// Add source code for the C++
         // Now build the actual source code for the example CSharp code
         sCode = "";
         sCode += "\n";
         sCode += "using System;\n";
         sCode += "using System.Collections.Generic;\n";
         sCode += "using System.Linq;\n";
         sCode += "using System.Text;\n";
         sCode += "\n";
         sCode += "using Patterns;\n";
         sCode += "\n";
         // The C# test program lives in its own namespace and reaches classOne and classTwo
         // through the using Patterns line.
         sCode += "namespace App_ChainOfRespon\n";
         sCode += "{\n";
         sCode += "\tclass Program\n";
         sCode += "\t{\n";
         sCode += "\t\tstatic void Main(string[] args)\n";
         sCode += "\t\t{\n";
         sCode += "\t\t\tclassOne one;\n";
         sCode += "\t\t\tclassTwo two;\n";
         sCode += "\n";
         sCode += "\t\t\t// Create first object in the chain\n";
         sCode += "\t\t\tone = new classOne(1,\"one\");\n";
         sCode += "\n";
         sCode += "\t\t\t// Create second object in the chain\n";
         sCode += "\t\t\ttwo = new classTwo(2,\"two\");\n";
         sCode += "\n";
         sCode += "\t\t\t// Tell 'two' to pass off to 'one'\n";
         // Calling setSuccessor on two rather than on one sets the order: events enter at two and
         // one is consulted second. one keeps its null successor and ends the chain.
         sCode += "\t\t\ttwo.setSuccessor(one);\n";
         sCode += "\n";
         sCode += "\t\t\t// Call 'two' with an event to be passed off to 'one'\n";
         // two logs the call, finds that 1 does not match its ID 2, logs passing on and forwards.
         // one then logs the call and handles it.
         sCode += "\t\t\ttwo.chainedEvent(1);\n";
         sCode += "\n";
         sCode += "\t\t\t// Call 'two' with an event for itself\n";
         // Matches two's own ID, so two handles it and the chain stops without one being called.
         sCode += "\t\t\ttwo.chainedEvent(2);\n";
         sCode += "\n";
         sCode += "\t\t\t// Wait for user to signal they are done\n";
         sCode += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
         sCode += "\t\t\tConsole.ReadKey();\n";
         sCode += "\t\t}\n";
         sCode += "\t}\n";
         sCode += "}\n";
         sCode += "\n";
         sCode += "// ==========================================\n";
         AddSrcCSharp(sCode, 0);			// Add source code for the C#
         DoneExplainPage();                 // Done with the Explain page
      }

      /// <summary>
      /// Builds the watch pages with the same create, describe, snippet, done sequence, using
      /// CreateWorkPage and DoneWorkPage and no full listings. The five pages cover object
      /// creation, linking, sending events, the handle-or-forward test and the final output.
      /// </summary>
      private void MakeWatchPages()
      {
         // Zeroed on entry, like the explain counter, before the constructor reads it.
         _iNumWatchSteps = 0;				// Number of watch steps

         // ===== Define the interaction between classes ====================
         CreateWorkPage();				// First work page
         string sDescr = "WATCHING IT WORK -  step 1.\n\nWe create two classes"
            + " that both support the 'Ihandler' and 'Ichain' interfaces,"
            + " we assign a name and an ID to it in the constructor.\n\n"
            + "This makes it easier to tell the instances of a single class apart"
            + " from each other for debugging purposes.\n";
         AddDescr1(sDescr);
         // The first three work pages show C# snippets only, the fourth shows both languages, and
         // the last shows none.
         AddCodeCSharp("classOne one;");
         AddCodeCSharp("classTwo two;");
         AddCodeCSharp(" ");
         AddCodeCSharp("// Create the classes, use names to tell them apart");
         AddCodeCSharp("   one = new classOne(1,\"one\");");
         AddCodeCSharp("   two = new classTwo(2,\"two\");");
         DoneWorkPage();

         // ===== Define the interaction between classes ====================
         CreateWorkPage();				// Next work page
         // Describes the single link the samples make: two is told that one follows it.
         sDescr = "WATCHING IT WORK - step 2\n\nWe now set the chain in the priority"
            + " that we want, using the 'setSuccessor' call.\n\nWe tell each object"
            + " what the next object in the chain is. Here we are telling 'two'"
            + " that 'one' follows it in the chain.\n";
         AddDescr1(sDescr);
         AddCodeCSharp("two.setSuccessor(one);");
         DoneWorkPage();

         // ===== Define the interaction between classes ====================
         CreateWorkPage();				// Next work page
         // Events can be sent to any object in the chain, but nothing points back to two. Calling
         // one.chainedEvent(2) would find no match and no successor, so that event would stop
         // unhandled.
         sDescr = "WATCHING IT WORK - step 3\n\nWe can now issue an event to the"
            + " last object in the chain, or anywhere else in the chain if we"
            + " wanted.\n\nThe object 'two' will first get the event. If it does"
            + " not handle the event then it passes the event to its sucessor which"
            + " is 'one'.\n";
         AddDescr1(sDescr);
         AddCodeCSharp("   two.chainedEvent(1);");
         AddCodeCSharp("   two.chainedEvent(2);");
         DoneWorkPage();

         // ===== Define the interaction between classes ====================
         CreateWorkPage();				// Next work page
         sDescr = "WATCHING IT WORK - step 4\n\nThe code in each object will see"
            + " if it is an event that is handled by that object.\n\nIf it is,"
            + " then it will handle the event and not pass it on. If it is not"
            + " handled, then the event is passes to the successor if there is"
            + " one.";
         AddDescr1(sDescr);
         // A condensed chainedEvent in both languages, with the logging removed so only the
         // handle-or-forward decision and the null check remain.
         AddCodeCpp("if (evtID == mEventID) { // See if the event that we handle");
         AddCodeCpp("   // Say we handle this one");
         AddCodeCpp("}");
         AddCodeCpp("else {  // Do not handle some of them, pass them on");
         AddCodeCpp("   if (mSuccessor != 0)");
         AddCodeCpp("      mSuccessor->chainedEvent(evtID);");
         AddCodeCpp("}");
         AddCodeCSharp("if (evtID == mEventID) { // See if the event that we handle");
         AddCodeCSharp("   // Say we handle this one");
         AddCodeCSharp("}");
         AddCodeCSharp("else {  // Do not handle some of them, pass them on");
         AddCodeCSharp("   if (mSuccessor != null)");
         AddCodeCSharp("      mSuccessor.chainedEvent(evtID);");
         AddCodeCSharp("}");
         DoneWorkPage();

         // ===== Define the interaction between classes ====================
         CreateWorkPage();				// Next work page
         // The results are fixed text, not produced by running anything, so they must be kept in
         // line by hand with the Console messages in the C# listings. In order, the lines are: the
         // two constructor messages, the setSuccessor message with the type name, event 1 called
         // and passed on at two and then called and handled at one, event 2 called and handled at
         // two, and the quit prompt.
         sDescr = "WATCHING IT WORK - results\n";
         sDescr += "\n";
         sDescr += "classOne constructor called with ID of 1 and name 'one'\n";
         sDescr += "classTwo constructor called with ID of 2 and name 'two'\n";
         sDescr += "classTwo.setSuccessor called with 'Patterns.classOne'\n";
         sDescr += "classTwo.chainedEvent called with 1\n";
         sDescr += "...classTwo.chainedEvent passes on 1\n";
         sDescr += "classOne.chainedEvent called with 1\n";
         sDescr += "...classOne.chainedEvent handles 1\n";
         sDescr += "classTwo.chainedEvent called with 2\n";
         sDescr += "...classTwo.chainedEvent handles 2\n";
         sDescr += "\n";
         sDescr += "Press an key to quit...\n";
         sDescr += "\n";
         AddDescr1(sDescr);

         // The method ends here, after five work pages.
         DoneWorkPage();					// Done with last work page
      }
   }
}
