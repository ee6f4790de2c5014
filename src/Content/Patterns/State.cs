/*
 * Builds a tutorial on the State pattern as a run of explain pages and watch pages, each holding
 * description text, short code excerpts and complete sample listings in both C++ and C#. The
 * constructor sets the title and explanation strings, then calls MakeExplainPages and
 * MakeWatchPages, and only after both have run does it total the step count from the two counters
 * those methods reset. The sample code is held entirely as string literals: an IState interface,
 * three state classes, a context class that forwards calls to whichever state is current, and a
 * ten-pass test loop. The watch pages walk that loop and end with its expected printed output,
 * which has to stay consistent with the counter thresholds and memory values written into the
 * sample states.
 */
using System;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
  /// <summary>
  /// Every page-building call in this class, such as CreateExplainPage, AddDescr1, AddCodeCpp and
  /// AddSrcCSharp, is made unqualified on this instance and is not declared here, so it must be
  /// inherited through PatternBase.
  /// </summary>
  class State : PatternBase
  {

      /// <summary>
      /// Sets the display strings first, then builds the pages, then computes the step total; the
      /// total has to come last because both page builders reset their counters to zero before
      /// adding pages.
      /// </summary>
      public State()
      {
          _Header = "State";
          _ToolTip = "Pattern: State - Divide a complex object and still present a single API.";
          _title = "State";
          _what = "State - Divide complex object.";
          _phrase = "Caller will be switched between major state changes of a object using multiple objects underneath without knowing it.";

          // The explanation is assembled by plain concatenation, which inserts nothing between
          // pieces, so each fragment must carry its own trailing space or newline; the leading tab
          // indents the first paragraph and each lone newline fragment adds a blank line between
          // paragraphs.
          _why = "\tAn object may have to be broken into multiple objects because of the ";
          _why+= "complexity of what it has to do.\n";
          _why+= "\n";
          _why += "The caller may need for this object to remain looking like a single ";
          _why += "object to it, in order to change as little code as possible.\n";
          _why += "\n";
          _why += "A document reader object may grow over time.\n";
          _why += "Let's say that the latest extension is that it has to talk over the internet";
          _why += "to a server to get a document.\n";
          _why += "\n";
          _why += "To remain transparent to the original caller, we separate the internet connection ";
          _why += "code from the older 'read' code. We now have 2 object, one that does the connection ";
          _why += "to get the document, and the other that reads the document.";

          // Read from the compiled resources by property name, so renaming the State image in the
          // resources breaks the build here rather than at run time.
          _Picture = Properties.Resources.State;

          // Explain pages are built before watch pages, so this call order is also the order in
          // which the pages are added.
          MakeExplainPages();
          MakeWatchPages();

          // The step total adds the fixed 2 to both page counts; for example, if the explain
          // counter ends at 10 and the watch counter at 5, _NumOfSteps becomes 17.
          _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
      }

      /// <summary>
      /// Resets the explain counter, then builds ten pages in a fixed order, each bracketed by
      /// CreateExplainPage and DoneExplainPage: the interface, its two test methods, the three
      /// state classes, the context class, its two groups of calls, a summary and the test program.
      /// All content calls for a page sit between that page's pair.
      /// </summary>
      private void MakeExplainPages()
      {
          // Zeroed here rather than in the constructor so that the count starts fresh each time
          // the pages are built; the constructor reads it afterwards.
          _iNumExplainSteps = 0;

          CreateExplainPage();
          AddInterface("IState");

          // sDescr is reused for the description of several later pages; each use assigns it anew
          // before passing it on.
          string sDescr = "We will start off with a base class of 'IState'.\n\nFor this example we will create three objects all derived from 'IState'. These three states will represent 'starting up', 'running', and 'stopping'.";
          AddDescr1(sDescr);

          // Short excerpts are passed one line per call, while the full listing further down goes
          // in as one string to AddSrcCpp; the "..." lines mark where the excerpt leaves code out.
          AddCodeCpp("class IState");
          AddCodeCpp("{");
          AddCodeCpp("...");
          AddCodeCpp("  virtual bool isRunning(void) = 0;");
          AddCodeCpp("  virtual long getMemoryUsageKb(void) = 0;");

          AddCodeCSharp("public interface IState");
          AddCodeCSharp("{");
          AddCodeCSharp("  bool isRunning();");
          AddCodeCSharp("  long getMemoryUsageKb();");


          // sChanged is the header comment block stamped into every emitted file of one class; it
          // is inserted into the .h text, the .cpp text and the .cs text, and is then reassigned
          // before the next class page.
          string sChanged = "// Pattern: State\n";
          sChanged += "// Object: IState\n";
          sChanged += "// Purpose: Base class for all states\n";
          sChanged += "// Relationships: Base, so none.\n";
          sChanged += "// Methods:\n";
          sChanged += "//     isRunning - Test method to get state info\n";
          sChanged += "//     getMemoryUsageKb - Test method to get state info\n";

          // sCode joins the header and the implementation into one listing, with a row of equals
          // signs after each emitted file as a divider, and the whole string is handed over in a
          // single AddSrcCpp call.
          string sCode = "\n";
          sCode += "#pragma once\n";
          sCode += "\n";
          sCode += "// File: IState.h\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "class IState\n";
          sCode += "{\n";
          sCode += "public:\n";
          sCode += "\tIState(void);\n";
          sCode += "\t~IState(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t// Check if running, false if startng or stopping\n";
          // Emitted as pure virtual, which makes the C++ IState abstract: each emitted state class
          // must override both methods or it cannot be created with new.
          sCode += "\tvirtual bool isRunning(void) = 0;\n";
          sCode += "\n";
          sCode += "\t// Get simulated memory usage, different for each state\n";
          sCode += "\tvirtual long getMemoryUsageKb(void) = 0;\n";
          sCode += "\n";
          sCode += "};\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          sCode += "\n";
          sCode += "#include \"IState.h\"\n";
          sCode += "\n";
          sCode += "// File: IState.cpp\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "IState::IState(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "IState::~IState(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCpp(sCode, 0);


          // Assigned, not appended, so the C# listing starts empty and carries none of the C++
          // text built above, while it still reuses the same sChanged header.
          sCode = "\n";
          sCode += "using System;\n";
          sCode += "\n";
          sCode += "// File: IState.cs\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          // In the emitted C# the contract is an interface, so each state class has to supply both
          // methods as public members.
          sCode += "\tpublic interface IState\n";
          sCode += "\t{\n";
          sCode += "\t\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\tbool isRunning();\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tlong getMemoryUsageKb();\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);

          DoneExplainPage();



          // A text-only page: it shows excerpts of the two test methods but passes no full
          // listing.
          CreateExplainPage();
          sDescr = "We define two routines in this base class that will help us see the different state objects running.  These are just for the example and are not required for the 'state' pattern.";
          AddDescr1(sDescr);
          AddCodeCpp("// Check if running, false if starting or stopping");
          AddCodeCpp("   bool isRunning(void);");
          AddCodeCpp(" ");
          AddCodeCpp("// Get simulated memory usage, different for each state");
          AddCodeCpp("   long getMemoryUsageKb(void);");

          AddCodeCSharp("// Check if running, false if starting or stopping");
          AddCodeCSharp("   public virtual bool isRunning() ...");
          AddCodeCSharp(" ");
          AddCodeCSharp("// Get simulated memory usage, different for each state");
          AddCodeCSharp("   public virtual long getMemoryUsageKb() ...");


          DoneExplainPage();




          // Page for the first state; its listing shows the counter that decides when this state
          // hands over to the running state.
          CreateExplainPage();
          AddClass("stateStartingUp");

          AddDescr1("Now we subclass 'IState' and make the three classes to represent three ");
          AddDescr1("very different parts of a complex object, that has been split into parts.\n");
          AddDescr1("\n");
          AddDescr1("stateStartingUp is the first of these three related parts.");
          AddCodeCpp("class stateStartingUp : public IState");
          AddCodeCpp("{");
          AddCodeCpp("public:");
          AddCodeCpp("  stateStartingUp(void);");
          AddCodeCpp("  ~stateStartingUp(void);");

          AddCodeCSharp("public class stateStartingUp : IState");
          AddCodeCSharp("{");
          AddCodeCSharp("  public stateStartingUp() ...");


          // The header names the context constructor argument, which the C++ and C# constructors
          // below both take and store for the later switch call.
          sChanged = "// Pattern: State\n";
          sChanged += "// Object: stateStartingUp\n";
          sChanged += "// Purpose: State object that represents 1/3 of a complete state\n";
          sChanged += "// Relationships: Derived from 'IState' base class. Take the\n";
          sChanged += "//     'context' object in the constructor.\n";
          sChanged += "// Methods:\n";
          sChanged += "//     isRunning - Test method to get state info\n";
          sChanged += "//     getMemoryUsageKb - Test method to get state info\n";

          sCode = "\n";
          sCode += "#pragma once\n";
          sCode += "\n";
          sCode += "// File: stateStartingUp.h\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"IState.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          // The forward declaration lets this header hold a context pointer without including
          // context.h, which itself includes this header; including it here instead would make the
          // two headers depend on each other.
          sCode += "class context;\n";
          sCode += "\n";
          sCode += "class stateStartingUp : public IState\n";
          sCode += "{\n";
          sCode += "public:\n";
          sCode += "\tstateStartingUp(context *oContext);\n";
          sCode += "\t~stateStartingUp(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t// Check if running, false if startng or stopping\n";
          sCode += "\tbool isRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Get simulated memory usage, different for each state\n";
          sCode += "\tlong getMemoryUsageKb(void);\n";
          sCode += "\n";
          sCode += "private:\n";
          sCode += "\t// Counter for when to switch, object to use to do the switch\n";
          sCode += "\tint iSwitchCnt;\n";
          sCode += "\tcontext *oContextObject;\n";
          sCode += "};\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          sCode += "\n";
          sCode += "#include <stdio.h>\n";
          sCode += "\n";
          sCode += "// File: stateStartingUp.cpp\n";
          sCode += sChanged;
          sCode += "\n";
          // The .cpp includes context.h because calling switchToRunning through the pointer needs
          // the full class definition, not just the forward declaration.
          sCode += "#include \"context.h\"\n";
          sCode += "#include \"stateStartingUp.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "stateStartingUp::stateStartingUp(context *oContext)\n";
          sCode += "{\n";
          sCode += "\t// Init counter and context object\n";
          sCode += "\tiSwitchCnt = 0;\n";
          sCode += "\toContextObject = oContext;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "stateStartingUp::~stateStartingUp(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "bool stateStartingUp::isRunning(void)\n";
          sCode += "{\n";
          // The counter is incremented before the switch, so the first call sees 1; calls 1 and 2
          // fall out of the switch and return false, and call 3 asks the context to make the
          // running state current and returns true.
          sCode += "\tiSwitchCnt++;\n";
          sCode += "\tswitch (iSwitchCnt)\n";
          sCode += "\t{\n";
          sCode += "\tcase 1:\n";
          sCode += "\t\t// Example - Walk all folders and find the files we want to operate on\n";
          sCode += "\t\tbreak;\n";
          sCode += "\tcase 2:\n";
          sCode += "\t\t// Example - Classify all found files to the different types we want to do\n";
          sCode += "\t\tbreak;\n";
          sCode += "\tcase 3:\n";
          sCode += "\t\toContextObject->switchToRunning();\n";
          sCode += "\t\treturn true;\n";
          sCode += "\t}\n";
          sCode += "\n";
          sCode += "\treturn false;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "long stateStartingUp::getMemoryUsageKb(void)\n";
          sCode += "{\n";
          sCode += "\t// Starting uses little of memory in this example\n";
          // Each state returns a different fixed figure (300, 1000, 200) so the printed output
          // shows which state answered.
          sCode += "\treturn 300;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCpp(sCode, 0);

          sCode = "\n";
          sCode += "using System;\n";
          sCode += "\n";
          sCode += "// File: stateStartingUp.cs\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "\tpublic class stateStartingUp : IState\n";
          sCode += "\t{\n";
          sCode += "\t\tpublic stateStartingUp(context oContext)\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Init counter and context object\n";
          sCode += "\t\t\tiSwitchCnt = 0;\n";
          sCode += "\t\t\toContextObject = oContext;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\tpublic bool isRunning()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\tiSwitchCnt++;\n";
          // The C# text tests only for 3 instead of using a switch; calls 1 and 2 return false and
          // call 3 switches and returns true, the same as the C++ text for those three calls.
          sCode += "\t\t\tif (iSwitchCnt == 3)\n";
          sCode += "\t\t\t{\n";
          sCode += "\t\t\t\toContextObject.switchToRunning();\n";
          sCode += "\t\t\t\treturn true;\n";
          sCode += "\t\t\t}\n";
          sCode += "\t\t\treturn false;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tpublic long getMemoryUsageKb()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Starting uses little of memory in this example\n";
          sCode += "\t\t\treturn 300;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Counter for when to switch, object to use to do the switch\n";
          sCode += "\t\tprivate int iSwitchCnt;\n";
          sCode += "\t\tprivate context oContextObject;\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);

          DoneExplainPage();





          CreateExplainPage();
          // Page for the second state, which runs until its own counter tells it to hand over to
          // the stopping state.
          AddClass("stateRunning");

          AddDescr1("Now we subclass 'IState' and make the second of three ");
          AddDescr1("very different parts of a complex object, that has been split into parts.");
          AddCodeCpp("class stateRunning : public IState");
          AddCodeCpp("{");
          AddCodeCpp("public:");
          AddCodeCpp("  stateRunning(void);");
          AddCodeCpp("  ~stateRunning(void);");

          AddCodeCSharp("public class stateRunning : IState");
          AddCodeCSharp("{");
          AddCodeCSharp("  public stateRunning() ...");


          sChanged = "// Pattern: State\n";
          sChanged += "// Object: stateRunning\n";
          sChanged += "// Purpose: State object that represents 1/3 of a complete state\n";
          sChanged += "// Relationships: Derived from 'IState' base class. Take the\n";
          sChanged += "//     'context' object in the constructor.\n";
          sChanged += "// Methods:\n";
          sChanged += "//     isRunning - Test method to get state info\n";
          sChanged += "//     getMemoryUsageKb - Test method to get state info\n";

          sCode = "\n";
          sCode += "#pragma once\n";
          sCode += "\n";
          sCode += "// File: stateRunning.h\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"IState.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "class context;\n";
          sCode += "\n";
          sCode += "class stateRunning : public IState\n";
          sCode += "{\n";
          sCode += "public:\n";
          sCode += "\tstateRunning(context *oContext);\n";
          sCode += "\t~stateRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t// Check if running, false if startng or stopping\n";
          sCode += "\tbool isRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Get simulated memory usage, different for each state\n";
          sCode += "\tlong getMemoryUsageKb(void);\n";
          sCode += "\n";
          sCode += "private:\n";
          sCode += "\t// Counter for when to switch, object to use to do the switch\n";
          // The emitted field keeps its counter separate from the starting state's, so running
          // starts counting from zero when it becomes current.
          sCode += "\tint \tiSwitchCnt;\n";
          sCode += "\tcontext *oContextObject;\n";
          sCode += "};\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          sCode += "\n";
          sCode += "#include <stdio.h>\n";
          sCode += "\n";
          sCode += "// File: stateRunning.cpp\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"context.h\"\n";
          sCode += "#include \"stateRunning.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "stateRunning::stateRunning(context *oContext)\n";
          sCode += "{\n";
          sCode += "\t// Init counter and context object\n";
          sCode += "\tiSwitchCnt = 0;\n";
          sCode += "\toContextObject = oContext;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "stateRunning::~stateRunning(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "bool stateRunning::isRunning(void)\n";
          sCode += "{\n";
          sCode += "\tiSwitchCnt++;\n";
          // Cases 1 and 2 break and reach return true, 3 has no case and also returns true, and 4
          // asks the context for the stopping state and returns false; so this state reports true
          // on its first three calls and false on the fourth.
          sCode += "\tswitch (iSwitchCnt)\n";
          sCode += "\t{\n";
          sCode += "\tcase 1:\n";
          sCode += "\t\t// Example - Process all files of type 1, does the actual 'work'\n";
          sCode += "\t\tbreak;\n";
          sCode += "\tcase 2:\n";
          sCode += "\t\t// Example - Process all files of type 2\n";
          sCode += "\t\tbreak;\n";
          sCode += "\tcase 4:\n";
          sCode += "\t\toContextObject->switchToStopping();\n";
          sCode += "\t\treturn false;\n";
          sCode += "\t}\n";
          sCode += "\n";
          sCode += "\treturn true;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "long stateRunning::getMemoryUsageKb(void)\n";
          sCode += "{\n";
          sCode += "\t// Running uses lots of memory in this example\n";
          sCode += "\treturn 1000;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCpp(sCode, 0);

          // This C# listing writes its header block inline rather than inserting sChanged, so
          // edits made to sChanged for this class reach the C++ text only.
          sCode = "\n";
          sCode += "using System;\n";
          sCode += "\n";
          sCode += "// Pattern: State\n";
          sCode += "// File: stateRunning.cs\n";
          sCode += "// Object: stateRunning\n";
          sCode += "// Purpose: State object that represents 1/3 of a complete state\n";
          sCode += "// Relationships: Derived from 'IState' base class. Take the\n";
          sCode += "//     'context' object in the constructor.\n";
          sCode += "// Methods:\n";
          sCode += "//     isRunning - Test method to get state info\n";
          sCode += "//     getMemoryUsageKb - Test method to get state info\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "\tpublic class stateRunning : IState\n";
          sCode += "\t{\n";
          sCode += "\t\tpublic stateRunning(context oContext)\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Init counter and context object\n";
          sCode += "\t\t\tiSwitchCnt = 0;\n";
          sCode += "\t\t\toContextObject = oContext;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\tpublic bool isRunning()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\tiSwitchCnt++;\n";
          // Equality with 4 matches the C++ case 4; calls 1 to 3 fall through to return true.
          sCode += "\t\t\tif (iSwitchCnt == 4)\n";
          sCode += "\t\t\t{\n";
          sCode += "\t\t\t\toContextObject.switchToStopping();\n";
          sCode += "\t\t\t\treturn false;\n";
          sCode += "\t\t\t}\n";
          sCode += "\t\t\treturn true;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tpublic long getMemoryUsageKb()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Running uses lots of memory in this example\n";
          // 1000 kB is the largest of the three figures, which is how the running rows stand out
          // in the results.
          sCode += "\t\t\treturn 1000;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Counter for when to switch, object to use to do the switch\n";
          sCode += "\t\tprivate int\t\tiSwitchCnt;\n";
          sCode += "\t\tprivate context\toContextObject;\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);

          DoneExplainPage();





          // Page for the last state; this class has no constructor argument and no counter because
          // it never asks the context to switch.
          CreateExplainPage();
          AddClass("stateStopping");

          AddDescr1("Now we subclass 'IState' and make the last of three classes to represent three ");
          AddDescr1("very different parts of a complex object, that has been split into parts.");
          AddCodeCpp("class stateStopping : public IState");
          AddCodeCpp("{");
          AddCodeCpp("public:");
          AddCodeCpp("  stateStopping(void);");
          AddCodeCpp("  ~stateStopping(void);");

          AddCodeCSharp("public class stateStopping : IState");
          AddCodeCSharp("{");
          AddCodeCSharp("  public stateStopping() ...");


          sChanged = "// Pattern: State\n";
          sChanged += "// Object: stateStopping\n";
          sChanged += "// Purpose: State object that represents 1/3 of a complete state\n";
          sChanged += "// Relationships: Derived from 'IState' base class. Take the\n";
          sChanged += "//     'context' object in the constructor.\n";
          sChanged += "// Methods:\n";
          sChanged += "//     isRunning - Test method to get state info\n";
          sChanged += "//     getMemoryUsageKb - Test method to get state info\n";

          sCode = "\n";
          sCode += "#pragma once\n";
          sCode += "\n";
          sCode += "// File: stateStopping.h\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"IState.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          // Unlike the other two state headers, this one has no forward declaration of context and
          // the .cpp does not include context.h, since nothing in this class refers to context.
          sCode += "class stateStopping : public IState\n";
          sCode += "{\n";
          sCode += "public:\n";
          sCode += "\tstateStopping(void);\n";
          sCode += "\t~stateStopping(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t// Check if running, false if startng or stopping\n";
          sCode += "\tbool isRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Get simulated memory usage, different for each state\n";
          sCode += "\tlong getMemoryUsageKb(void);\n";
          sCode += "};\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          sCode += "\n";
          sCode += "#include <stdio.h>\n";
          sCode += "\n";
          sCode += "// File: stateStopping.cpp\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"stateStopping.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "stateStopping::stateStopping(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "stateStopping::~stateStopping(void)\n";
          sCode += "{\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "bool stateStopping::isRunning(void)\n";
          sCode += "{\n";
          sCode += "\t// Do the 'stopping' work and then return that we are no\n";
          sCode += "\t// longer running\n";
          sCode += "\t// Example - Save the 'processed' files\n";
          // Returns false on every call, so once the context reaches this state isRunning stays
          // false for the rest of the run.
          sCode += "\treturn false;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "long stateStopping::getMemoryUsageKb(void)\n";
          sCode += "{\n";
          sCode += "\t// Stopping uses little of memory in this example\n";
          // 200 kB marks the stopping rows in the results.
          sCode += "\treturn 200;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCpp(sCode, 0);

          sCode = "\n";
          sCode += "using System;\n";
          sCode += "\n";
          sCode += "// File: stateStopping.cs\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "\tpublic class stateStopping : IState\n";
          sCode += "\t{\n";
          sCode += "\t\tpublic stateStopping()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\tpublic bool isRunning()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\treturn false;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tpublic long getMemoryUsageKb()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Stopping uses little of memory in this example\n";
          sCode += "\t\t\treturn 200;\n";
          sCode += "\t\t}\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);

          DoneExplainPage();






          // Page for the class the caller actually holds; it owns the three states and the pointer
          // to the current one.
          CreateExplainPage();
          AddClass("context");

          sDescr = "A new class definition, 'context', will be the class that the caller will use to represent the three part complex object.\n\nThere are two types of calls in this class that we need to look at.";
          AddDescr1(sDescr);

          AddCodeCpp("class context");
          AddCodeCpp("{");
          AddCodeCpp("public:");
          AddCodeCpp("  context(void);");
          AddCodeCpp("  ~context(void);");

          AddCodeCSharp("public class context");
          AddCodeCSharp("{");
          AddCodeCSharp("  public context() ...");


          sChanged = "// Pattern: State\n";
          sChanged += "// Object: context\n";
          sChanged += "// Purpose: Main State object that the caller sees. The caller\n";
          sChanged += "//   only sees this as the complete state, we hide all the state\n";
          sChanged += "//   objects inside of this object. We also switch between them\n";
          sChanged += "//   without the caller knowing or caring.\n";
          sChanged += "// Relationships: Base, so none.\n";
          sChanged += "// Methods:\n";
          sChanged += "//     isRunning - Test method to get state info\n";
          sChanged += "//     getMemoryUsageKb - Test method to get state info\n";
          sChanged += "//     switchToRunning - Switching state object call, made internally\n";
          sChanged += "//         by the state pieces. Not called by the client.\n";
          sChanged += "//     switchToStopping - Switching state object call, made internally\n";
          sChanged += "//         by the state pieces. Not called by the client.\n";

          sCode = "\n";
          sCode += "#pragma once\n";
          sCode += "\n";
          sCode += "// File: context.h\n";
          sCode += sChanged;
          sCode += "\n";
          // context.h needs the full state definitions, not forward declarations, because
          // context.cpp constructs each state with new.
          sCode += "// Include headers from each possible state object\n";
          sCode += "#include \"stateStartingUp.h\"\n";
          sCode += "#include \"stateRunning.h\"\n";
          sCode += "#include \"stateStopping.h\"\n";
          sCode += "#include \"IState.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "class context\n";
          sCode += "{\n";
          sCode += "public:\n";
          sCode += "\tcontext(void);\n";
          sCode += "\t~context(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t// Check if running, false if startng or stopping\n";
          sCode += "\tbool isRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Get simulated memory usage, different for each state\n";
          sCode += "\tlong getMemoryUsageKb(void);\n";
          sCode += "\n";
          sCode += "\t// Methods that the State object uses to change the current state\n";
          sCode += "\n";
          sCode += "\t// Called from Starting, transitions to Running\n";
          sCode += "\tvoid switchToRunning(void);\n";
          sCode += "\n";
          sCode += "\t// Called from Running, transitions to Stopping\n";
          sCode += "\tvoid switchToStopping(void);\n";
          sCode += "\n";
          sCode += "private:\n";
          sCode += "\t// Objects for each possible state\n";
          sCode += "\tstateStartingUp *oStarting;\n";
          sCode += "\tstateRunning *oRunning;\n";
          sCode += "\tstateStopping *oStopping;\n";
          sCode += "\n";
          // The current-state pointer only ever aliases one of the three objects above: the
          // constructor sets it to oStarting and the two switch methods reassign it, so it never
          // owns an object of its own.
          sCode += "\t// Holds the current state, always non-zero\n";
          sCode += "\tIState *oCurrState;\n";
          sCode += "};\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          sCode += "\n";
          sCode += "#include <stdio.h>\n";
          sCode += "\n";
          sCode += "// File: context.cpp\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "#include \"context.h\"\n";
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "context::context(void)\n";
          sCode += "{\n";
          sCode += "\t// Create the state objects\n";
          sCode += "\t// We could also do this on demand and not keep the unselected state\n";
          sCode += "\t// objects around when they are not in use, resource issues.\n";
          // this is passed so the starting and running states can call back into the context to
          // switch; the stopping state is built without it because it never switches.
          sCode += "\toStarting = new stateStartingUp(this);\n";
          sCode += "\toRunning = new stateRunning(this);\n";
          sCode += "\toStopping = new stateStopping();\n";
          sCode += "\n";
          sCode += "\t// Start off with an initial state\n";
          // Starting is the only entry state; a freshly created context always forwards its first
          // calls to oStarting.
          sCode += "\toCurrState = oStarting;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "context::~context(void)\n";
          sCode += "{\n";
          sCode += "\t// Delete all the state objects\n";
          // Only the three owned objects are deleted; oCurrState is left alone because it points
          // at one of them, and deleting it as well would free the same object twice.
          sCode += "\tdelete oStarting;\n";
          sCode += "\tdelete oRunning;\n";
          sCode += "\tdelete oStopping;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// See if we are running, or else we are starting or stopping\n";
          sCode += "bool context::isRunning(void)\n";
          sCode += "{\n";
          sCode += "\tbool\tbRes;\n";
          // Forwards to whichever state is current at the time of the call; the state may change
          // oCurrState during this call, so the next call can reach a different object.
          sCode += "\tbRes = oCurrState->isRunning();\n";
          sCode += "\treturn bRes;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Get the memory usage for this state, we can tell states apart this way\n";
          sCode += "long context::getMemoryUsageKb(void)\n";
          sCode += "{\n";
          sCode += "\tlong\tlMem;\n";
          sCode += "\tlMem = oCurrState->getMemoryUsageKb();\n";
          sCode += "\treturn lMem;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Called from Starting state to switch to Running state\n";
          // The switch methods only reassign the pointer and reset no counters; the transitions
          // run one way, starting to running to stopping, and no method moves the context back to
          // an earlier state.
          sCode += "void context::switchToRunning(void)\n";
          sCode += "{\n";
          sCode += "\toCurrState = oRunning;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// Called from Running state to switch to Stopping state\n";
          sCode += "void context::switchToStopping(void)\n";
          sCode += "{\n";
          sCode += "\toCurrState = oStopping;\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "} // namespace Patterns\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCpp(sCode, 0);

          sCode = "\n";
          sCode += "using System;\n";
          sCode += "\n";
          sCode += "// File: context.cs\n";
          sCode += sChanged;
          sCode += "\n";
          sCode += "namespace Patterns\n";
          sCode += "{\n";
          sCode += "\n";
          sCode += "\tpublic class context\n";
          sCode += "\t{\n";
          sCode += "\t\tpublic context()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\t// Create the state objects\n";
          sCode += "\t\t\t// We could also do this on demand and not keep the unselected state\n";
          sCode += "\t\t\t// objects around when they are not in use, resource issues.\n";
          // The C# context builds the same three objects; it has no destructor, as the garbage
          // collector reclaims them once the context is unreachable.
          sCode += "\t\t\toStarting = new stateStartingUp(this);\n";
          sCode += "\t\t\toRunning = new stateRunning(this);\n";
          sCode += "\t\t\toStopping = new stateStopping();\n";
          sCode += "\n";
          sCode += "\t\t\t// Start off with an initial state\n";
          sCode += "\t\t\toCurrState = oStarting;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Methods that are passed on to the active state object\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\tpublic bool isRunning()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\tbool\tbRes;\n";
          sCode += "\t\t\tbRes = oCurrState.isRunning();\n";
          sCode += "\t\t\treturn bRes;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tpublic long getMemoryUsageKb()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\tlong\tlMem;\n";
          sCode += "\t\t\tlMem = oCurrState.getMemoryUsageKb();\n";
          sCode += "\t\t\treturn lMem;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Methods that the State object uses to change the current state\n";
          sCode += "\n";
          sCode += "\t\t// Called from Starting, transitions to Running\n";
          sCode += "\t\tpublic void switchToRunning()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\toCurrState = oRunning;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Called from Running, transitions to Stopping\n";
          sCode += "\t\tpublic void switchToStopping()\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\toCurrState = oStopping;\n";
          sCode += "\t\t}\n";
          sCode += "\n";
          sCode += "\t\t// Objects for each possible state\n";
          sCode += "\t\tprivate stateStartingUp oStarting;\n";
          sCode += "\t\tprivate stateRunning oRunning;\n";
          sCode += "\t\tprivate stateStopping oStopping;\n";
          sCode += "\n";
          sCode += "\t\t// Holds the current state, always non-zero\n";
          sCode += "\t\tprivate IState oCurrState;\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);
          DoneExplainPage();






          // Text page on the forwarding calls, which the caller uses to tell which inner state is
          // active.
          CreateExplainPage();
          sDescr = "The first set of calls are mirrors of those in the 'IState' base class.\n\nThese calls are used for debugging to help us to see which object is active inside the 'context' object.";
          AddDescr1(sDescr);

          AddCodeCpp("// Check if running, false if startng or stopping");
          AddCodeCpp("   bool isRunning(void);");

          AddCodeCpp("// Get simulated memory usage, different for each state");
          AddCodeCpp("  long getMemoryUsageKb(void);");

          AddCodeCSharp("// Check if running, false if startng or stopping");
          AddCodeCSharp("   public bool isRunning() ...");
          AddCodeCSharp("// Get simulated memory usage, different for each state");
          AddCodeCSharp("  public long getMemoryUsageKb() ...");


          DoneExplainPage();






          // Text page on the switching calls, which only the state objects call, not the caller.
          CreateExplainPage();


          sDescr = "The second set of calls are used by the three 'IState' subclasses.\n\nWhen the 'stateStartingUp' object is done starting, then it calls the 'switchToRunning' method to stop itself and start up the 'stateRunning' object.";
          AddDescr1(sDescr);

          AddCodeCpp("// Called from Starting, transitions to Running");
          AddCodeCpp("   void switchToRunning(void);");

          AddCodeCpp("// Called from Running, transitions to Stopping");
          AddCodeCpp("  void switchToStopping(void);");

          AddCodeCSharp("// Called from Starting, transitions to Running");
          AddCodeCSharp("   public void switchToRunning() ...");
          AddCodeCSharp("// Called from Running, transitions to Stopping");
          AddCodeCSharp("  public void switchToStopping() ...");

          DoneExplainPage();



          // Summary page with description text only and no code.
          CreateExplainPage();
          sDescr = "So the 'IState' pattern is for complex objects that are split into more than one piece, but we want the caller to still see only one object.\n\nThe 'context' object manages all the pieces, and the caller sees only the single 'context' object and does not know or care that there are more objects behind it.\n\nState - Divide complex object";
          AddDescr1(sDescr);
          DoneExplainPage();




          // Page for the test program that drives the context through all three states.
          CreateExplainPage();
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

          sCode = "\n";
          sCode += "#include <stdio.h>\n";
          sCode += "#include <tchar.h>\n";
          sCode += "\n";
          sCode += "#include \"context.h\"\n";
          sCode += "\n";
          sCode += "using namespace Patterns;\n";
          sCode += "\n";
          sCode += "int _tmain(int argc, _TCHAR* argv[])\n";
          sCode += "{\n";
          sCode += "\tcontext *oContext;\n";
          sCode += "\n";
          // The C++ test creates the context with new and never deletes it before returning.
          sCode += "\toContext = new context();\n";
          sCode += "\n";
          sCode += "\tint iIndex;\n";
          sCode += "\tiIndex = 0;\n";
          // Ten passes with iIndex from 0 to 9, enough to move through starting (three calls),
          // running (four calls) and into stopping.
          sCode += "\twhile (iIndex < 10)\n";
          sCode += "\t{\n";
          sCode += "\t\tbool bRunning;\n";
          sCode += "\t\tlong lMem;\n";
          sCode += "\n";
          sCode += "\t\t// Check if running, false if startng or stopping\n";
          // isRunning must be called before getMemoryUsageKb in each pass: on the pass where a
          // state switches, the switch happens inside isRunning, so the memory figure read right
          // after already comes from the new state.
          sCode += "\t\tbRunning = oContext->isRunning();\n";
          sCode += "\n";
          sCode += "\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\tlMem = oContext->getMemoryUsageKb();\n";
          sCode += "\n";
          // The doubled backslash leaves the two characters \n in the emitted source, so the
          // sample prints a newline at run time rather than containing a real line break inside
          // its string literal.
          sCode += "\t\tprintf(\"Index %d, Running = %d, RAM = %d \\n\", iIndex, bRunning, lMem);\n";
          sCode += "\t\tiIndex++;\n";
          sCode += "\t}\n";
          sCode += "\n";
          sCode += "\t// Wait for user to signal they are done\n";
          sCode += "\tprintf(\"\\nPress an key to quit...\");\n";
          // getchar keeps the console open until a key and Enter are given.
          sCode += "\tgetchar();\n";
          sCode += "\treturn 0;\n";
          sCode += "}\n";
          sCode += "\n";
          AddSrcCpp(sCode, 0);

          sCode = "\n";
          sCode += "using System;\n";
          sCode += "using System.Collections.Generic;\n";
          sCode += "using System.Linq;\n";
          sCode += "using System.Text;\n";
          sCode += "\n";
          sCode += "using Patterns;\n";
          sCode += "\n";
          sCode += "namespace App_State\n";
          sCode += "{\n";
          sCode += "\tclass Program\n";
          sCode += "\t{\n";
          sCode += "\t\tstatic void Main(string[] args)\n";
          sCode += "\t\t{\n";
          sCode += "\t\t\tcontext oContext;\n";
          sCode += "\n";
          sCode += "\t\t\toContext = new context();\n";
          sCode += "\n";
          sCode += "\t\t\tint iIndex;\n";
          sCode += "\t\t\tiIndex = 0;\n";
          sCode += "\t\t\twhile (iIndex < 10)\n";
          sCode += "\t\t\t{\n";
          sCode += "\t\t\t\tbool bRunning;\n";
          sCode += "\t\t\t\tlong lMem;\n";
          sCode += "\n";
          sCode += "\t\t\t\t// Check if running, false if startng or stopping\n";
          sCode += "\t\t\t\tbRunning = oContext.isRunning();\n";
          sCode += "\n";
          sCode += "\t\t\t\t// Get simulated memory usage, different for each state\n";
          sCode += "\t\t\t\tlMem = oContext.getMemoryUsageKb();\n";
          sCode += "\n";
          // The string holds a real newline after the first part, so the emitted C# statement is
          // split across two lines, with the continuation indented by the tabs that start the next
          // fragment.
          sCode += "\t\t\t\tConsole.Write(\"Index \" + iIndex.ToString() + \", Running = \" \n";
          sCode += "\t\t\t\t\t+ bRunning.ToString() + \", RAM = \" + lMem.ToString() + \" \\n\");\n";
          sCode += "\t\t\t\tiIndex++;\n";
          sCode += "\t\t\t}\n";
          sCode += "\n";
          sCode += "\t\t\t// Wait for user to signal they are done\n";
          sCode += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
          // Console.ReadKey holds the console window open until any key is pressed.
          sCode += "\t\t\tConsole.ReadKey();\n";
          sCode += "\t\t}\n";
          sCode += "\t}\n";
          sCode += "}\n";
          sCode += "\n";
          sCode += "// ==========================================\n";
          AddSrcCSharp(sCode, 0);

          DoneExplainPage();
      }


      /// <summary>
      /// Resets the watch counter, then builds five work pages, each bracketed by CreateWorkPage
      /// and DoneWorkPage: creating the context, the loop, the first switch, the second switch and
      /// the printed results.
      /// </summary>
      private void MakeWatchPages()
      {
          // Zeroed before any work page is built so the constructor's step total counts only pages
          // added in this run.
          _iNumWatchSteps = 0;
          CreateWorkPage();

          AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
          AddDescr1("Create the 'context' object.\n\n");
          AddDescr1("The constructor of the context object creates all three state objects and ");
          AddDescr1("keeps them locally, hidden from us.");

          // Excerpts on these pages repeat lines of the test program above, in C++ and C# side by
          // side.
          AddCodeCpp("context  *oContext;");
          AddCodeCpp("  ");
          AddCodeCpp("oContext = new context();");

          AddCodeCSharp("context  oContext;");
          AddCodeCSharp("  ");
          AddCodeCSharp("oContext = new context();");

          DoneWorkPage();




          CreateWorkPage();

          AddDescr1("WATCHING IT WORK - step 2\n\n");
          AddDescr1("We will create a loop that goes through the loop 10 times. ");
          AddDescr1("Each time we will call the 'isRunning' routine and the 'getMemoryUsageKb' ");
          AddDescr1("routine.  The current object in 'context' will get these calls forwarded ");
          AddDescr1("to it.");

          // Only the loop head is shown; the body was listed in full on the last explain page.
          AddCodeCpp("int  iIndex;");
          AddCodeCpp("iIndex = 0;");
          AddCodeCpp("while (iIndex < 10)");
          AddCodeCpp("{");

          DoneWorkPage();




          CreateWorkPage();

          AddDescr1("WATCHING IT WORK - step 3\n\n");
          AddDescr1("The 'context' object first starts with the 'stateStartingUp' object active.\n");
          AddDescr1("When we issue a 'isRunning' call to 'context', it forwards it to the 'stateStartingUp' ");
          AddDescr1("object. The third time the stateStartingUp' object gets this call it calls 'context' ");
          AddDescr1("with the 'switchToRunning' call.");

          // Shows just the counter step and the switching case from the starting state, not the
          // full method.
          AddCodeCpp("iSwitchCnt++;");
          AddCodeCpp("switch (iSwitchCnt) {");
          AddCodeCpp("case 3:oContextObject->switchToRunning(); break;");

          // The C# excerpt shows only the switching case line, with no counter step.
          AddCodeCSharp("case 3:oContextObject.switchToRunning(); break;");


          DoneWorkPage();




          CreateWorkPage();

          AddDescr1("WATCHING IT WORK - step 4\n\n");
          AddDescr1("This causes the 'context' object to swtich from using the 'stateStartingUp' object ");
          AddDescr1("over to using the 'stateRunning' object.\n\n");
          AddDescr1("We switch from the 'stateRunning' object to the 'stateStopping' object the same way.");

          AddCodeCpp("iSwitchCnt++;");
          AddCodeCpp("switch (iSwitchCnt) {");
          // Same shape as the starting-state excerpt, with the threshold of the running state, 4,
          // instead of 3.
          AddCodeCpp("case 4:oContextObject->switchToStopping(); break;");

          AddCodeCSharp("case 4:oContextObject.switchToStopping(); break;");


          DoneWorkPage();





          CreateWorkPage();

          // The expected output is typed in by hand, so it must be updated whenever the thresholds
          // 3 and 4 or the values 300, 1000 and 200 change in the listings. The True and False
          // spellings match the C# bool.ToString output; the C++ printf with %d would print 1 and
          // 0 instead.
          string sDescr = "WATCHING IT WORK - results\n";
          sDescr += "\n";
          // Index 0 and 1 are the starting state's first and second calls, counter 1 and 2, both
          // false with 300.
          sDescr += "Index 0, Running = False, RAM = 300\n";
          sDescr += "Index 1, Running = False, RAM = 300\n";
          // Index 2 is the starting state's third call: it switches inside isRunning and returns
          // true, and the memory call that follows already reaches the running state, giving 1000.
          sDescr += "Index 2, Running = True, RAM = 1000\n";
          // Indexes 3 to 5 are the running state's calls 1 to 3, each true with 1000.
          sDescr += "Index 3, Running = True, RAM = 1000\n";
          sDescr += "Index 4, Running = True, RAM = 1000\n";
          sDescr += "Index 5, Running = True, RAM = 1000\n";
          // Index 6 is the running state's fourth call, which switches to stopping and returns
          // false; the memory read in the same pass gives the stopping figure, 200.
          sDescr += "Index 6, Running = False, RAM = 200\n";
          // Indexes 7 to 9 go to the stopping state, which returns false and 200 on every call.
          sDescr += "Index 7, Running = False, RAM = 200\n";
          sDescr += "Index 8, Running = False, RAM = 200\n";
          sDescr += "Index 9, Running = False, RAM = 200\n";
          sDescr += "\n";
          sDescr += "Press an key to quit...\n";
          sDescr += "\n";
          // The whole results block goes in as one description on the last work page; it has no
          // code excerpt.
          AddDescr1(sDescr);
          DoneWorkPage();
      }
  }
}
