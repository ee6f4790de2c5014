/*
 * Builds the teaching content for the Command pattern with undo and redo: a header, tooltip,
 * title, short phrases, a rationale text and a picture, then a run of explain pages and a run of
 * watch pages. Each page is opened, filled with prose, short C++ and C# excerpts and, on some
 * pages, complete sample source files held as string literals, and then closed, and the code
 * always pairs each Create call with its Done call before the next page starts. The constructor
 * runs the explain builder before the watch builder, and only then adds their step counters into
 * the total step count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Assigns inherited fields such as _Header, _what and _why without declaring them, so they and
    /// the page-building helpers come from PatternBase. All setup happens in the constructor, so an
    /// instance is fully populated as soon as it is created.
    /// </summary>
    class CommandUndo : PatternBase
    {
        /// <summary>
        /// Sets the display strings first and then builds the pages. Only _NumOfSteps depends on
        /// the order, because it reads counters that the two builders reset and leave behind.
        /// </summary>
        public CommandUndo()
        {
            // _Header, _title and the tooltip all carry the same pattern name, and the tooltip
            // repeats it as a separate literal inside its concatenation, so a rename has to touch
            // each of them.
            _Header = "Command";
            // The tooltip is joined from three literals, giving a single line that starts with the
            // Pattern prefix, then the name, then a dash and the undo summary.
            _ToolTip = "Pattern: " + "Command" + " - Undo is supported using commands and a command invoker.";
            _title = "Command";
            // _what and _phrase are both one-line literals with no embedded newlines, unlike the
            // multi-paragraph _why below.
            _what = "Command - Encapsulate command information and handler.";
            _phrase = "Contain command information and who will handle it in an object.";
            // The rationale is one string joined from literals. Paragraphs are separated by
            // embedded blank-line pairs, and the first paragraph starts with a tab character, so
            // an edit has to keep those separators to preserve the layout. Some pieces end without
            // a trailing space and rely on the next literal starting with one.
            _why = "	Containing commands in a way that is common throughout a program makes it much easier to add new commands and to get those commands to the proper object.\n\n" +
                "By also putting the receiver with the command, the command and receiver can be activated at the proper time and place.  This makes it much easier to implement " +
                 "'undo'.\n\nIn order to implement 'undo' we need to keep track of the commands, it helps alot that all the commands go through one location.\n\n" +
                "By going through one location we can intercept each command and log it into our" +
                 " 'undo' buffer.\n\nAny application that uses 'cut' and 'paste' also must implement 'undo'.";
            // The diagram comes from the project's generated resource class, so a resource named
            // Command must exist there for this line to compile.
            _Picture = PatternExpert.Properties.Resources.Command;

            // Explain pages are built before watch pages, which fixes their relative order in
            // whatever sequence the base class keeps.
            MakeExplainPages();
            MakeWatchPages();
            // Totals the steps only after both builders have run. MakeExplainPages zeroes its
            // counter and opens fourteen explain pages, MakeWatchPages zeroes its own and opens
            // five work pages, and a fixed 2 is added on top. Moving this line above either
            // builder call would sum stale counts.
            _NumOfSteps = (2 + _iNumExplainSteps + _iNumWatchSteps);
        }

        /// <summary>
        /// Walks the example class by class: receiver, command with its set, execute and undo
        /// members, concreteCommand, invoker with issueCommand, undo and redo, then a test program.
        /// Most pages pair prose with short excerpts in both languages. The pages that introduce a
        /// class also carry that class's full C++ and C# source as one literal. The locals descr
        /// and descr1 are reused from page to page and are reassigned before each use.
        /// </summary>
        private void MakeExplainPages()
        {
            // Reset before the first page so the count reflects only the pages built by this call.
            _iNumExplainSteps = 0;
            CreateExplainPage();

            // Names the receiver class for this page. Later pages use AddClass for command and
            // invoker and AddSubClass for concreteCommand, while the detail pages in between name
            // no class.
            AddClass("receiver");
            string descr1 = "We first create a receiver base class, 'receiver'.\n\n" +
                "All the classes that will receive commands will implement this interface, and support the 'execute' method call." +
                " \n";
            // The description is passed before any code, and the same pattern of prose first, then
            // C++ excerpt, then C# excerpt repeats on the following class pages.
            AddDescr1(descr1);

            // The excerpt is fed one source line per call, so indentation comes from leading
            // spaces inside each literal. The trailing // notes appear only in the C++ excerpt.
            AddCodeCpp("class receiver");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   receiver(void);   // Constructor");
            AddCodeCpp("   ~receiver(void);   // Destructor");
            AddCodeCpp("   void execute(int iCmd);");
            AddCodeCpp("};");

            // The C# excerpt replaces method bodies with ellipses and omits the destructor that
            // the C++ excerpt declares.
            AddCodeCSharp("public class receiver");
            AddCodeCSharp("{");
            AddCodeCSharp("   public receiver() ...");
            AddCodeCSharp("   public void execute(int iCmd) ...");
            AddCodeCSharp("}");

            // Header comment block shared by the .h and .cpp halves of the C++ text and by the C#
            // text, so the same purpose and method list appears at the top of each generated file.
            string descr = "// Pattern: " + "Command - undo" +
                "\n// Object: receiver" +
                "\n// Purpose: Object that receives an executed command" +
                "\n// Relationships: Base, so none." +
                "\n// Methods:" +
                "\n//     execute - Execute the specified command.\n";

            // Complete C++ listing for receiver: a header and an implementation joined into one
            // literal and separated by a row of equals signs. In the sample, execute converts the
            // ID to base-10 text with _itoa and prints it after a fixed prefix. For example,
            // execute(2) prints the prefix, then 2, then a newline.
            descr1 = "\n" +
                "#pragma once\n" +
                "\n" +
                "// File: receiver.h\n" +
                descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "class receiver\n" +
                "{\n" +
                "public:\n" +
                "	receiver(void);\n" +
                "	~receiver(void);\n" +
                "\n" +
                "	void execute(int iCmdID);\n" +
                "};\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n" +
                "\n" +
                "#include <stdio.h>\n" +
                "#include <stdlib.h>\n" +
                "#include \"receiver.h\"\n" +
                "\n" +
                "// File: receiver.cpp\n" +
                descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "receiver::receiver(void)\n" +
                "{\n" +
                "	printf(\"receiver constructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "receiver::~receiver(void)\n" +
                "{\n" +
                "	printf(\"receiver destructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "void receiver::execute(int iCmdID)\n" +
                "{\n" +
                "	char sVal[10];\n" +
                "	printf(\"receiver execute called, id of \");\n" +
                "	_itoa(iCmdID,sVal,10);\n" +
                "	printf(sVal);\n" +
                "	printf(\"\\n\");\n" +
                "}\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n";

            // Hands the full C++ text to the current page. The trailing 0 is passed the same way
            // on every AddSrcCpp and AddSrcCSharp call in this class.
            AddSrcCpp(descr1, 0);

            // C# counterpart of the receiver listing. It has no destructor, so only the
            // constructor and execute print. Executing the command with ID 3, for example,
            // produces receiver execute called, id of 3.
            descr1 = "\n" +
                "using System;\n" +
                "\n" +
                "// File: receiver.cs\n" +
                descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "	public class receiver\n" +
                "	{\n" +
                "		public receiver()\n" +
                "		{\n" +
                "			Console.WriteLine(\"receiver constructor called\");\n" +
                "		}\n" +
                "\n" +
                "		public void execute(int iCmdID)\n" +
                "		{\n" +
                "			Console.WriteLine(\"receiver execute called, id of \" + iCmdID.ToString());\n" +
                "		}\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "// ==========================================\n";

            // The C# text goes to the same page as the C++ text just added, so one page holds both
            // full listings for receiver.
            AddSrcCSharp(descr1, 0);

            // Closes the receiver page. The next CreateExplainPage starts the command page.
            DoneExplainPage();

            CreateExplainPage();

            // command is introduced as a plain class on this page; its relationship to
            // concreteCommand is only stated later, when AddSubClass names it as the base.
            AddClass("command");
            descr1 = "Now we define the command object, 'command'.\n\nThis is container for a command and we will look at the methods in it." +
                "\n";
            AddDescr1(descr1);

            AddCodeCpp("class command");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   command(void);   // Constructor");
            AddCodeCpp("   ~command(void);   // Destructor");

            AddCodeCSharp("public class command");
            AddCodeCSharp("{");
            AddCodeCSharp("   public command() ...");

            // descr is rebuilt for command. Its method list names execute, undo, redo, set, getID,
            // undoable and redoable, which match the members in both listings below.
            descr = "// Pattern: " + "Command - undo" +
                "\n// Object: command" +
                "\n// Purpose: This is a simple command base class, commands " +
                "\n//    will derive from this one" +
                "\n// Relationships: Base, so none." +
                "\n// Methods:" +
                "\n//     execute - Execute the command." +
                "\n//     undo - Undo the last command." +
                "\n//     redo - Redo the last command." +
                "\n//     set - Set the command ID and who will receive it." +
                "\n//     getID - Get the command ID for this command." +
                "\n//     undoable - Tell caller if we can undo." +
                "\n//     redoable - Tell caller if we can redo." +
                "\n";

            // C++ command: execute, undo and redo are declared pure virtual, set stores the
            // receiver pointer and ID, and the inline getID, undoable and redoable just return the
            // protected fields. The constructor leaves the receiver null, the ID at -1 and both
            // flags true. A command never passed to set therefore reports ID -1, and its execute
            // body skips the receiver because of the null check.
            descr1 = "\n" +
                "#pragma once\n" +
                "\n" +
                "#include \"receiver.h\"\n" +
                "\n" +
                "// File: command.h\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "class command\n" +
                "{\n" +
                "public:\n" +
                "	command(void);\n" +
                "	~command(void);\n" +
                "\n" +
                "	virtual void execute(void) = 0;\n" +
                "\n" +
                "	virtual void undo(void) = 0;\n" +
                "	virtual void redo(void) = 0;\n" +
                "\n" +
                "	void set(receiver *oRec,int iCmdID);\n" +
                "\n" +
                "	int getID(void) { return miCmdID; };\n" +
                "\n" +
                "	bool undoable(void) { return mbCanBeUndone; }\n" +
                "	bool redoable(void) { return mbCanBeRedone; }\n" +
                "\n" +
                "protected:\n" +
                "	receiver *moRec;\n" +
                "	int miCmdID;\n" +
                "	bool mbCanBeUndone;\n" +
                "	bool mbCanBeRedone;\n" +
                "};\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n" +
                "\n" +
                "#include <stdio.h>\n" +
                "#include \"command.h\"\n" +
                "\n" +
                "// File: command.cpp\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "command::command(void)\n" +
                "{\n" +
                "	printf(\"command constructor called\\n\");\n" +
                "	moRec = 0;\n" +
                "	miCmdID = -1;\n" +
                "	mbCanBeUndone = true;\n" +
                "	mbCanBeRedone = true;\n" +
                "}\n" +
                "\n" +
                "command::~command(void)\n" +
                "{\n" +
                "	printf(\"command destructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "void command::execute(void)\n" +
                "{\n" +
                "	printf(\"command execute called\\n\");\n" +
                "	if (moRec != 0)\n" +
                "		moRec->execute(miCmdID);\n" +
                "}\n" +
                "\n" +
                "void command::set(receiver *oRec,int iCmdID)\n" +
                "{\n" +
                "	printf(\"command set called\\n\");\n" +
                "	moRec = oRec;\n" +
                "	miCmdID = iCmdID;\n" +
                "}\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n";

            // The C++ command text is attached before its C# counterpart, matching the order used
            // for receiver.
            AddSrcCpp(descr1, 0);

            // C# command: the same members as virtual methods, each printing its own name first.
            // The flags start true and nothing in this listing or in concreteCommand clears them,
            // so undoable returns true for every command in the sample, and the invoker pushes
            // each one it issues.
            descr1 = "using System;\n" +
                "\n" +
                "// File: command.cs\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "	public class command\n" +
                "	{\n" +
                "		public command()\n" +
                "		{\n" +
                "			Console.WriteLine(\"command constructor called\");\n" +
                "			moRec = null;\n" +
                "			miCmdID = -1;\n" +
                "			mbCanBeUndone = true;\n" +
                "			mbCanBeRedone = true;\n" +
                "		}\n" +
                "\n" +
                "		public virtual void execute()\n" +
                "		{\n" +
                "			Console.WriteLine(\"command execute called\");\n" +
                "			if (moRec != null)\n" +
                "				moRec.execute(miCmdID);\n" +
                "		}\n" +
                "\n" +
                "		public virtual void undo()\n" +
                "		{\n" +
                "			Console.WriteLine(\"command undo called\");\n" +
                "		}\n" +
                "\n" +
                "		public virtual void redo()\n" +
                "		{\n" +
                "			Console.WriteLine(\"command redo called\");\n" +
                "		}\n" +
                "\n" +
                "		public void set(receiver oRec,int iCmdID)\n" +
                "		{\n" +
                "			Console.WriteLine(\"command set called, id of \" + iCmdID.ToString());\n" +
                "			moRec = oRec;\n" +
                "			miCmdID = iCmdID;\n" +
                "		}\n" +
                "\n" +
                "		public int getID() \n" +
                "		{ \n" +
                "			Console.WriteLine(\"command getID called\");\n" +
                "			return miCmdID; \n" +
                "		}\n" +
                "\n" +
                "		public bool undoable() \n" +
                "		{ \n" +
                "			Console.WriteLine(\"command undoable called\");\n" +
                "			return mbCanBeUndone; \n" +
                "		}\n" +
                "\n" +
                "		public bool redoable() \n" +
                "		{ \n" +
                "			Console.WriteLine(\"command redoable called\");\n" +
                "			return mbCanBeRedone; \n" +
                "		}\n" +
                "\n" +
                "		protected receiver moRec;\n" +
                "		protected int miCmdID;\n" +
                "		protected bool mbCanBeUndone;\n" +
                "		protected bool mbCanBeRedone;\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "// ==========================================\n";

            // After this call the command page holds both full listings, and the three pages that
            // follow only add prose and excerpts about its members.
            AddSrcCSharp(descr1, 0);

            DoneExplainPage();

            // Detail page with no AddClass or AddSubClass call. It adds prose and excerpts that
            // pick out set and the protected fields of the command class shown on the previous
            // page.
            CreateExplainPage();
            descr1 = "The 'set' method is for the creator of the command object to set the command ID as well as who will receive the " +
                "command.\n\nIn our 'protected' area we have variables to save both of these values." +
                "\n";
            AddDescr1(descr1);

            // The C++ excerpt shows only the receiver pointer and ID fields, while the C# excerpt
            // also lists both flags.
            AddCodeCpp("...");
            AddCodeCpp("   void set(receiver *oRec,int iCmdID);");
            AddCodeCpp("...");
            AddCodeCpp("protected:");
            AddCodeCpp("   receiver *moRec;");
            AddCodeCpp("   int miCmdID;");

            AddCodeCSharp("   public void set(receiver oRec,int iCmdID) ...");
            AddCodeCSharp("...");
            AddCodeCSharp("   protected receiver moRec;");
            AddCodeCSharp("   protected int miCmdID;");
            AddCodeCSharp("   protected bool mbCanBeUndone;");
            AddCodeCSharp("   protected bool mbCanBeRedone;");

            DoneExplainPage();

            // Execute page. The excerpt pairs execute with the two fields it reads, because
            // execute forwards miCmdID to moRec.
            CreateExplainPage();
            descr1 = "The 'execute' method will issue a call to the receiver and give it the command ID.\n\nThis is the same thing that the simple command pattern does." +
                "\n";
            AddDescr1(descr1);

            AddCodeCpp("   virtual void execute(void) = 0;");
            AddCodeCpp("...");
            AddCodeCpp("protected:");
            AddCodeCpp("   receiver *moRec;");
            AddCodeCpp("   int miCmdID;");

            AddCodeCSharp("   public virtual void execute() ...");
            AddCodeCSharp("...");
            AddCodeCSharp("   protected receiver   moRec;");
            AddCodeCSharp("   protected int   miCmdID;");

            DoneExplainPage();

            // Undo page. It shows the undo declaration beside undoable and mbCanBeUndone, the flag
            // the invoker reads right after executing a command to decide whether to keep it.
            CreateExplainPage();
            descr1 = "We now add in 'undo' support. This is a virtual class and part of the implementation for the 'undo' portion will reside in a derived class.\n\n" +
                "The variable 'mbCanBeUndone' is initially set to 'true' in this class. The caller can call the 'undoable' to see if the command can be undone.";
            AddDescr1(descr1);

            AddCodeCpp("...");
            AddCodeCpp("   virtual void undo(void) = 0;");
            AddCodeCpp("   bool undoable(void);");
            AddCodeCpp("protected:");
            AddCodeCpp("   bool mbCanBeUndone;");

            AddCodeCSharp("   public virtual void undo() ...");
            AddCodeCSharp("   public bool undoable() ...");
            AddCodeCSharp(" ");
            AddCodeCSharp("   protected bool   mbCanBeUndone;");

            DoneExplainPage();

            CreateExplainPage();
            // Introduces concreteCommand as derived from command, which the following listings
            // implement with overrides.
            AddSubClass("concreteCommand", "command", "");
            descr1 = "We subclass 'command' and create a new command class, 'concreteCommand'.\n\nThis class overrides the 'execute' and 'undo' methods from its base class." +
                "\n";
            AddDescr1(descr1);

            AddCodeCpp("class concreteCommand : public command");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   concreteCommand(void);  // Constructor");
            AddCodeCpp("   ~concreteCommand(void); // Destructor");
            AddCodeCpp("   ");
            AddCodeCpp("   void execute(void);");
            AddCodeCpp("   void undo(void);");
            AddCodeCpp("};");

            AddCodeCSharp("public class concreteCommand : command");
            AddCodeCSharp("{");
            AddCodeCSharp("   public concreteCommand() ...");
            AddCodeCSharp("   ");
            AddCodeCSharp("   public override void execute() ...");
            AddCodeCSharp("   public override void undo() ...");

            // A trailing ellipsis goes to the C# excerpt only; the C++ excerpt already ends with
            // its closing brace.
            AddCodeCSharp("...");

            // descr is rebuilt with the concreteCommand file name and method list and is shared by
            // the C++ and C# listings below.
            descr = "// Pattern: " + "Command - undo" +
                "\n// File: concreteCommand.h" +
                "\n// Object: concreteCommand" +
                "\n// Purpose: This is a simple command derived class" +
                "\n// Relationships: Derives from the 'command' base class." +
                "\n// Methods:" +
                "\n//     execute - Execute the command." +
                "\n//     undo - Undo the last command." +
                "\n//     redo - Redo the last command.\n";

            // C++ concreteCommand: execute forwards the ID to the receiver when one is set, while
            // undo and redo only print a line. No receiver state changes when a command is undone
            // or redone in this sample.
            descr1 = "\n" +
                "#pragma once\n" +
                "\n" +
                "#include \"command.h\"\n" +
                "\n" +
                "// File: concreteCommand.h\n" +
                descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "class concreteCommand : public command\n" +
                "{\n" +
                "public:\n" +
                "	concreteCommand(void);\n" +
                "	~concreteCommand(void);\n" +
                "\n" +
                "	void execute(void);\n" +
                "\n" +
                "	void undo(void);\n" +
                "\n" +
                "	void redo(void);\n" +
                "};\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n" +
                "\n" +
                "#include <stdio.h>\n" +
                "#include \"concreteCommand.h\"\n" +
                "\n" +
                "// File: concreteCommand.cpp\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "concreteCommand::concreteCommand(void)\n" +
                "{\n" +
                "	printf(\"concreteCommand constructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "concreteCommand::~concreteCommand(void)\n" +
                "{\n" +
                "	printf(\"concreteCommand destructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "void concreteCommand::execute(void)\n" +
                "{\n" +
                "	printf(\"concreteCommand execute called\\n\");\n" +
                "	if (moRec != 0)\n" +
                "		moRec->execute(miCmdID);\n" +
                "}\n" +
                "\n" +
                "void concreteCommand::undo(void)\n" +
                "{\n" +
                "	printf(\"concreteCommand undo called\\n\");\n" +
                "}\n" +
                "\n" +
                "void concreteCommand::redo(void)\n" +
                "{\n" +
                "	printf(\"concreteCommand redo called\\n\");\n" +
                "}\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n";

            // The C++ concreteCommand text lands on the same page as the subclass declaration
            // above.
            AddSrcCpp(descr1, 0);

            // C# concreteCommand overrides execute, undo and redo. Execute prints its own line and
            // then calls the receiver, so issuing the command with ID 1 prints the concreteCommand
            // line followed by receiver execute called, id of 1.
            descr1 = "\n" +
                "using System;\n" +
                "\n" +
                "// File: concreteCommand.cs\n" +
                descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "	public class concreteCommand : command\n" +
		        "	{\n" +
                "	public concreteCommand()\n" +
                "	{\n" +
                "		Console.WriteLine(\"concreteCommand constructor called\");\n" +
                "	}\n" +
                "\n" +
                "	public override void execute()\n" +
                "	{\n" +
                "		Console.WriteLine(\"concreteCommand execute called, execute the command\");\n" +
                "		if (moRec != null)\n" +
                "			moRec.execute(miCmdID);\n" +
                "	}\n" +
                "\n" +
                "	public override void undo()\n" +
                "	{\n" +
                "		Console.WriteLine(\"concreteCommand undo called, we do the 'undo' in this call\");\n" +
                "	}\n" +
                "\n" +
                "	public override void redo()\n" +
                "	{\n" +
                "		Console.WriteLine(\"concreteCommand undo called, we do the 'redo' in this call\");\n" +
                "	}\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "// ==========================================\n";

            // Attaches the C# concreteCommand text; the page is closed right after, with no extra
            // prose.
            AddSrcCSharp(descr1, 0);
            DoneExplainPage();

            CreateExplainPage();

            // Starts the invoker section, which spans this page and the issueCommand, undo and
            // redo pages after it.
            AddClass("invoker");
            descr1 = "Now we are ready to create the invoker that supports undo.\n\nWe start off by creating a class named 'invoker'." +
                "\n";
            AddDescr1(descr1);

            AddCodeCpp("class invoker");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   invoker(void);  // Constructor");
            AddCodeCpp("   ~invoker(void); // Destructor");

            AddCodeCSharp("public class invoker");
            AddCodeCSharp("{");
            AddCodeCSharp("   public invoker() ...");

            // Header block for the invoker listings. It lists issueCommand, canUndo, undo, canRedo
            // and redo but not the private display helpers.
            descr = "// Pattern: " + "Command - undo" +
                "\n// File: invoker.h" +
                "\n// Object: invoker" +
                "\n// Purpose: Invoker of commands" +
                "\n// Relationships: Base, so none." +
                "\n// Methods:" +
                "\n//     issueCommand - Register a command, invoke it and also" +
                "\n//        keep it around in case of undo" +
                "\n//     canUndo - Tell caller if we can undo." +
                "\n//     undo - Undo the last command." +
                "\n//     canRedo - Tell caller if we can redo." +
                "\n//     redo - Redo the last command.\n";

            // C++ invoker keeps two singly linked lists of cmdStackRec nodes and pushes and pops
            // at the head. issueCommand empties the redo list, executes the command, then either
            // pushes it on the undo list or frees the whole undo list when undoable returns false.
            // undo and redo move an existing node between the lists by relinking it, so no new
            // node is allocated there. ShowStack pops every node onto a temporary list while
            // appending each ID, then pops them back, which restores the original order.
            descr1 = "\n" +
                "#pragma once\n" +
                "\n" +
                "// File: invoker.h\n" +
                 descr +
                "\n" +
                "#include \"command.h\"\n" +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "	typedef struct cmdStackRec\n" +
                "	{\n" +
                "		command	*cmd;\n" +
                "		cmdStackRec *next;\n" +
                "	};\n" +
                "\n" +
                "class invoker\n" +
                "{\n" +
                "public:\n" +
                "	invoker(void);\n" +
                "	~invoker(void);\n" +
                "\n" +
                "	void issueCommand(command *oCmd);\n" +
                "\n" +
                "	bool canUndo(void);\n" +
                "	void undo(void);\n" +
                "\n" +
                "	bool canRedo(void);\n" +
                "	void redo(void);\n" +
                "\n" +
                "private:\n" +
                "	void ShowStacks(char *when);\n" +
                "	void ShowStack(char *str, cmdStackRec **whichStack);\n" +
                "\n" +
                "	cmdStackRec *undoStack;\n" +
                "	cmdStackRec *redoStack;\n" +
                "	bool bSupportRedo;\n" +
                "};\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n" +
                "\n" +
                "#include <stdio.h>\n" +
                "#include <malloc.h>\n" +
                "#include <stdlib.h>\n" +
                "#include <string.h>\n" +
                "\n" +
                "#include \"invoker.h\"\n" +
                "\n" +
                "// File: invoker.cpp\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "invoker::invoker(void)\n" +
                "{\n" +
                "	printf(\"invoker constructor called\\n\");\n" +
                "	undoStack = NULL;\n" +
                "	redoStack = NULL;\n" +
                "	bSupportRedo = true;\n" +
                "}\n" +
                "\n" +
                "invoker::~invoker(void)\n" +
                "{\n" +
                "	printf(\"invoker destructor called\\n\");\n" +
                "}\n" +
                "\n" +
                "void invoker::issueCommand(command *oCmd)\n" +
                "{\n" +
                "	int i;\n" +
                "\n" +
                "	printf(\"invoker issueCommand called\\n\");\n" +
                "	if (bSupportRedo)\n" +
                "	{\n" +
                "		cmdStackRec *oRec;\n" +
                "		// When a command is issued, we are outside a undo-redo sequence.\n" +
                "		// So we clear the redo stack since we can not redo anything now.\n" +
                "		while (redoStack != NULL)\n" +
                "		{\n" +
                "			oRec = redoStack;\n" +
                "			redoStack = oRec->next;\n" +
                "			free(oRec);\n" +
                "		}\n" +
                "	}\n" +
                "\n" +
                "	// Execute the command, this gives the command a chance to get any\n" +
                "	// other data that it needs in order to do an undo\n" +
                "	// It can also set its state 'm_bCanBeUndone' to false if it has\n" +
                "	// done something that can not be undone\n" +
                "	oCmd->execute();\n" +
                "\n" +
                "	// add to undo list if undoable\n" +
                "	if (oCmd->undoable())\n" +
                "	{\n" +
                "		cmdStackRec *oRec;\n" +
                "		// Push, onto undo stack\n" +
                "		oRec = (cmdStackRec *)malloc(sizeof(cmdStackRec));\n" +
                "		if (oRec != NULL)\n" +
                "		{\n" +
                "			oRec->cmd = oCmd;\n" +
                "			oRec->next = undoStack;\n" +
                "			undoStack = oRec;\n" +
                "		}\n" +
                "	}\n" +
                "	else\n" +
                "	{\n" +
                "		// undoable, this also makes all previous commands being saved\n" +
                "		// as undoable also\n" +
                "		cmdStackRec *oRec;\n" +
                "		while (undoStack != NULL)\n" +
                "		{\n" +
                "			oRec = undoStack;\n" +
                "			undoStack = oRec->next;\n" +
                "			free(oRec);\n" +
                "		}\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "bool invoker::canUndo(void)\n" +
                "{\n" +
                "	printf(\"invoker canUndo called\\n\");\n" +
                "	if (undoStack == NULL)\n" +
                "		return false;\n" +
                "	else\n" +
                "		return true;\n" +
                "}\n" +
                "\n" +
                "void invoker::undo(void)\n" +
                "{\n" +
                "	cmdStackRec *oRec;\n" +
                "	command *cmd;\n" +
                "	printf(\"invoker undo called\\n\");\n" +
                "	ShowStacks(\"before\");\n" +
                "	// See if anything in the list\n" +
                "	if (undoStack == NULL)\n" +
                "		return;\n" +
                "\n" +
                "	// Tell the command to do the undo\n" +
                "	oRec = (cmdStackRec *)undoStack;\n" +
                "	undoStack = oRec->next;\n" +
                "	cmd = oRec->cmd;\n" +
                "	cmd->undo();\n" +
                "\n" +
                "	// Push, onto redo stack\n" +
                "	oRec->next = redoStack;\n" +
                "	redoStack = oRec;\n" +
                "	ShowStacks(\"after\");\n" +
                "}\n" +
                "\n" +
                "bool invoker::canRedo(void)\n" +
                "{\n" +
                "	printf(\"invoker canRedo called\\n\");\n" +
                "	if (redoStack == NULL)\n" +
                "		return false;\n" +
                "	else\n" +
                "		return true;\n" +
                "}\n" +
                "\n" +
                "void invoker::redo(void)\n" +
                "{\n" +
                "	cmdStackRec *oRec;\n" +
                "	command *cmd;\n" +
                "\n" +
                "	printf(\"invoker redo called\\n\");\n" +
                "	ShowStacks(\"before\");\n" +
                "\n" +
                "	if ((!bSupportRedo) || (redoStack == NULL))\n" +
                "		return;\n" +
                "\n" +
                "	// Get the command to redo\n" +
                "	oRec = (cmdStackRec *)redoStack;\n" +
                "	redoStack = oRec->next;\n" +
                "	cmd = oRec->cmd;\n" +
                "\n" +
                "	// Got a redo item, redo it\n" +
                "	cmd->execute();\n" +
                "\n" +
                "	// Push, onto undo stack\n" +
                "	oRec->next = undoStack; \n" +
                "	undoStack = oRec;\n" +
                "	ShowStacks(\"after\");\n" +
                "}\n" +
                "\n" +
                "void invoker::ShowStacks(char *when)\n" +
                "{\n" +
                "	// For debug display\n" +
                "	char str[100];\n" +
                "	strcpy(str,when);\n" +
                "	strcat(str,\" - On undo stack, \");\n" +
                "	this->ShowStack(str, &undoStack);\n" +
                "	printf(str);\n" +
                "	strcpy(str,when);\n" +
                "	strcat(str,\" - On redo stack, \");\n" +
                "	this->ShowStack(str, &redoStack);\n" +
                "	printf(str);\n" +
                "}\n" +
                "\n" +
                "void invoker::ShowStack(char *str, cmdStackRec **whichStack)\n" +
                "{\n" +
                "	cmdStackRec *tmpRec = NULL;\n" +
                "	cmdStackRec *tmpStack = NULL;\n" +
                "	command *oCmd;\n" +
                "	char sVal[10];\n" +
                "\n" +
                "	// Pull from stack for printing, saveing order\n" +
                "	while (*whichStack != NULL)\n" +
                "	{\n" +
                "		tmpRec = (cmdStackRec *)*whichStack;\n" +
                "		*whichStack = tmpRec->next;\n" +
                "		oCmd = tmpRec->cmd;    // Get from top of stack\n" +
                "		strcat(str,\" \");\n" +
                "		_itoa(oCmd->getID(),sVal,10);\n" +
                "		strcat(str,sVal);\n" +
                "		// Save command, and order\n" +
                "		tmpRec->next = tmpStack;\n" +
                "		tmpStack = tmpRec;\n" +
                "	}\n" +
                "\n" +
                "	// Restore to original stack\n" +
                "	while (tmpStack != NULL)\n" +
                "	{\n" +
                "		tmpRec = (cmdStackRec *)tmpStack;\n" +
                "		tmpStack = tmpRec->next;\n" +
                "		tmpRec->next = *whichStack;\n" +
                "		*whichStack = tmpRec;\n" +
                "	}\n" +
                "	strcat(str,\"\\n\");\n" +
                "}\n" +
                "\n" +
                "} // namespace Patterns\n" +
                "\n" +
                "// ==========================================\n";

            // Both invoker listings set bSupportRedo to true in the constructor and never assign
            // it again. As a result, the redo-clearing branch in issueCommand runs on every issue,
            // and the bSupportRedo test in redo comes down to the stack being empty or not.
            AddSrcCpp(descr1, 0);

            // C# invoker uses two System.Collections.Stack objects holding command references.
            // Trace of the sample: issuing 1, 2 and 3 leaves undo as 3 2 1, top first. The first
            // undo moves 3 to redo. The second moves 2, leaving undo 1 and redo 2 3. redo pops 2,
            // executes it again and pushes it back, leaving undo 2 1 and redo 3. A new issue at
            // that point would clear redo before executing.
            descr1 = "\n" +
                "using System;\n" +
                "using System.Collections;\n" +
                "\n" +
                "// File: invoker.cs\n" +
                 descr +
                "\n" +
                "namespace Patterns\n" +
                "{\n" +
                "\n" +
                "	public class invoker\n" +
                "	{\n" +
                "		public invoker()\n" +
                "		{\n" +
                "			Console.WriteLine(\"invoker constructor called\");\n" +
                "			undoStack = new Stack();\n" +
                "			redoStack = new Stack();\n" +
                "			bSupportRedo = true;\n" +
                "		}\n" +
                "\n" +
                "		public void issueCommand(command oCmd)\n" +
                "		{\n" +
                "			Console.WriteLine(\"invoker issueCommand called\");\n" +
                "			if (bSupportRedo)\n" +
                "			{\n" +
                "				// When a command is issued, we are outside a undo-redo sequence.\n" +
                "				// So we clear the redo stack since we can not redo anything now.\n" +
                "				redoStack.Clear();\n" +
                "			}\n" +
                "\n" +
                "			// Execute the command, this gives the command a chance to get any\n" +
                "			// other data that it needs in order to do an undo\n" +
                "			// It can also set its state 'm_bCanBeUndone' to false if it has\n" +
                "			// done something that can not be undone\n" +
                "			oCmd.execute();\n" +
                "\n" +
                "			// add to undo list if this command is still undoable\n" +
                "			if (oCmd.undoable())\n" +
                "			{\n" +
                "				undoStack.Push(oCmd);\n" +
                "			}\n" +
                "			else\n" +
                "			{\n" +
                "				// undoable, this also makes all previous commands being saved\n" +
                "				// as undoable also\n" +
                "				undoStack.Clear();\n" +
                "			}\n" +
                "\n" +
                "		}\n" +
                "\n" +
                "		public bool canUndo()\n" +
                "		{\n" +
                "			Console.WriteLine(\"invoker canUndo called\");\n" +
                "			if (undoStack.Count == 0)\n" +
                "				return false;\n" +
                "			else\n" +
                "				return true;\n" +
                "		}\n" +
                "\n" +
                "		public void undo()\n" +
                "		{\n" +
                "			command cmd;\n" +
                "\n" +
                "			Console.WriteLine(\"invoker undo called\");\n" +
                "			ShowStacks(\"before\");\n" +
                "\n" +
                "			// See if anything in the list\n" +
                "			if (undoStack.Count == 0)\n" +
                "				return;\n" +
                "\n" +
                "			// Tell the command to do the undo\n" +
                "			cmd = (command)undoStack.Pop();\n" +
                "			cmd.undo();\n" +
                "\n" +
                "			// Save on the redo stack\n" +
                "			redoStack.Push(cmd);\n" +
                "			ShowStacks(\"after\");\n" +
                "		}\n" +
                "\n" +
                "		public bool canRedo()\n" +
                "		{\n" +
                "			Console.WriteLine(\"invoker canRedo called\");\n" +
                "			// See if redo is supported at all,\n" +
                "			// then see if any commands on the redo stack\n" +
                "			if ((!bSupportRedo) || (redoStack.Count == 0))\n" +
                "				return false;\n" +
                "			else\n" +
                "				return true;\n" +
                "		}\n" +
                "\n" +
                "		public void redo()\n" +
                "		{\n" +
                "			command cmd;\n" +
                "\n" +
                "			Console.WriteLine(\"invoker redo called\");\n" +
                "			ShowStacks(\"before\");\n" +
                "\n" +
                "			if ((!bSupportRedo) || (redoStack.Count == 0))\n" +
                "				return;\n" +
                "\n" +
                "			// Get the command to redo\n" +
                "			cmd = (command)redoStack.Pop();\n" +
                "\n" +
                "			// Got a redo item, redo it\n" +
                "			cmd.execute();\n" +
                "\n" +
                "			undoStack.Push(cmd);\n" +
                "			ShowStacks(\"after\");\n" +
                "		}\n" +
                "\n" +
                "		private void ShowStacks(string when)\n" +
                "		{\n" +
                "			// For debug display\n" +
                "			string str;\n" +
                "			str = when + \" - On undo stack, \";\n" +
                "			this.ShowStack(ref str, ref undoStack);\n" +
                "			Console.WriteLine(str);\n" +
                "			str = when + \" - On redo stack, \";\n" +
                "			this.ShowStack(ref str, ref redoStack);\n" +
                "			Console.WriteLine(str);\n" +
                "		}\n" +
                "\n" +
                "		private void ShowStack(ref string str, ref Stack whichStack)\n" +
                "		{\n" +
                "			Stack tmpStack = new Stack();\n" +
                "			command oCmd;\n" +
                "\n" +
                "			// Pull from stack for printing, saveing order\n" +
                "			while (whichStack.Count > 0)\n" +
                "			{\n" +
                "				oCmd = (command)whichStack.Pop();    // Get from top of stack\n" +
                "				str = str + \" \" + oCmd.getID().ToString();\n" +
                "				tmpStack.Push(oCmd);        // Save command, and order\n" +
                "			}\n" +
                "\n" +
                "			// Restore to original stack\n" +
                "			while (tmpStack.Count > 0)\n" +
                "			{\n" +
                "				oCmd = (command)tmpStack.Pop();    // Get from top of stack\n" +
                "				whichStack.Push(oCmd);    // Save command, and order\n" +
                "			}\n" +
                "		}\n" +
                "\n" +
                "		private bool bSupportRedo;\n" +
                "		private Stack undoStack;\n" +
                "		private Stack redoStack;\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "// ==========================================\n";

            // ShowStack in the C# text receives both arguments by ref but refills the same Stack
            // object in its original order, so the undo and redo contents are unchanged after each
            // display.
            AddSrcCSharp(descr1, 0);

            // Closes the invoker page that carries both full listings; the next five pages explain
            // its methods.
            DoneExplainPage();

            // issueCommand page. The excerpts pair the method with the two stack fields it
            // updates.
            CreateExplainPage();
            descr1 = "First, we add in the 'issueCommand' method. This method is what the caller uses when they issue a command." +
                "\n";
            AddDescr1(descr1);

            AddCodeCpp("   void issueCommand(command *oCmd);");
            AddCodeCpp("...");
            AddCodeCpp("private:");
            AddCodeCpp("   cmdStackRec *undoStack;");
            AddCodeCpp("   cmdStackRec *redoStack;");

            AddCodeCSharp("   public void issueCommand(command oCmd) ...");
            AddCodeCSharp("...");
            AddCodeCSharp("   private Stack undoStack;");
            AddCodeCSharp("   private Stack redoStack;");

            DoneExplainPage();

            // Prose page on the execute step inside issueCommand, which has to come before the
            // undoable check because a command can change its flag while executing. The excerpts
            // repeat only the declaration.
            CreateExplainPage();
            descr1 = "The 'issueCommand' method will do the following...\n\nExecute the command, this gives the command a chance to get any other data " +
                "that it needs in order to do an undo.\n\nIt can also set its state 'm_bCanBeUndone' to false if it has done something that can " +
                "not be undone, such as saving a state to an external file.\n";
            AddDescr1(descr1);

            AddCodeCpp("   void issueCommand(command *oCmd);");
            AddCodeCSharp("   public void issueCommand(command oCmd) ...");

            DoneExplainPage();

            // Prose-only page on the undoable branch. When undoable returns false after execute,
            // the command is not pushed and every earlier command is dropped, so undo has nothing
            // to do until the next undoable command arrives.
            CreateExplainPage();
            descr1 = "If the command remains 'undoable' then it is stored in a local undo stack.\n\n" +
                "If the command has been set to undoable, for something like a file save happening, then the undo stack is cleared of all items." +
                "\n\nWhenever an undoable command comes in, it causes the commands being held in an undo list to become invalid.\n";
            AddDescr1(descr1);

            DoneExplainPage();

            // This page and the three after it carry prose only, with no excerpts or source.
            CreateExplainPage();
            descr1 = "When the 'void undoInvoker::undo(void)' method is called, a check of the undo list is made. " +
                "If there are items there, then the top command there is retrieved and that command's 'undo' function is called.\n\n" +
                "The command is kept around in case a 'redo' command is issued.\n";
            AddDescr1(descr1);

            DoneExplainPage();

            // Redo replays a command by calling its execute again rather than a separate method.
            // That is why the invoker's redo path prints the execute and receiver lines a second
            // time.
            CreateExplainPage();
            descr1 = "When the 'void undoInvoker::redo(void)' method is called, a check of the undo list is made. " +
                "If there are items there that have been recently undone then the next command is retrieved and that command's 'execute' function is called.\n\n" +
                "If the user has issued a new command since the last undo command, and it is different than the last undo command, then the ability to redo is cleared " +
                "and the new command is added to the undo list.\n";
            AddDescr1(descr1);

            DoneExplainPage();

            // Summary page that restates the _what text at its end.
            CreateExplainPage();
            descr1 = "As you see, this pattern encapsulates commands with the object that the command will be going to.\n\nA list of commands is also kept to implement " +
                "support for undo and redo.\n\nCommand - Encapsulate command information and handler\n";
            AddDescr1(descr1);

            DoneExplainPage();

            // Test-program page. Its excerpts only outline the entry point, while the full C++ and
            // C# programs are attached below.
            CreateExplainPage();
            descr1 = "* Now we create a small test fragment so we can walk through the " +
                     "pattern to see how it works.\n" +
                     "\n";
            AddDescr1(descr1);

            // C++ entry point uses the _tmain and _TCHAR forms from TCHAR.h, which the full
            // listing includes.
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


            // C++ test program: one receiver and one invoker are created, three commands get IDs
            // 1, 2 and 3 through set before each is issued, then two undos and one redo follow. It
            // ends by waiting for a key with getchar.
            descr1 = "\n" +
                     "#include <stdio.h>\n" +
                     "#include <TCHAR.h>\n" +
                     "\n" +
                     "#include \"invoker.h\"\n" +
                     "#include \"receiver.h\"\n" +
                     "#include \"concreteCommand.h\"\n" +
                     "\n" +
                     "using namespace Patterns;\n" +
                     "\n" +
                     "int _tmain(int argc, _TCHAR* argv[])\n" +
                     "{\n" +
                     "	invoker *oInvoker;\n" +
                     "	receiver *oReceiver;\n" +
                     "\n" +
                     "	// Create a receiver\n" +
                     "	oReceiver = new receiver();\n" +
                     "\n" +
                     "	// Create a invoker\n" +
                     "	oInvoker = new invoker();\n" +
                     "\n" +
                     "	concreteCommand *oCmd1, *oCmd2, *oCmd3;\n" +
                     "\n" +
                     "	// Create command\n" +
                     "	oCmd1 = new concreteCommand();\n" +
                     "	oCmd1->set(oReceiver, 1); // setup\n" +
                     "	oInvoker->issueCommand(oCmd1); // Issue the command\n" +
                     "\n" +
                     "	oCmd2 = new concreteCommand();\n" +
                     "	oCmd2->set(oReceiver, 2); // setup\n" +
                     "	oInvoker->issueCommand(oCmd2); // Issue the command\n" +
                     "\n" +
                     "	oCmd3 = new concreteCommand();\n" +
                     "	oCmd3->set(oReceiver, 3); // setup\n" +
                     "	oInvoker->issueCommand(oCmd3); // Issue the command\n" +
                     "\n" +
                     "	// undo command for command 3\n" +
                     "	oInvoker->undo();\n" +
                     "\n" +
                     "	// undo command for command 2\n" +
                     "	oInvoker->undo();\n" +
                     "\n" +
                     "	// redo command for command 2\n" +
                     "	oInvoker->redo();\n" +
                     "\n" +
                     "	// Wait for user to signal they are done\n" +
                     "	printf(\"\\nPress an key to quit...\");\n" +
                     "	getchar();\n" +
                     "	return 0;\n" +
                     "}\n" +
                     "\n";

            // The C++ program text ends without the equals-sign separator that the class listings
            // use.
            AddSrcCpp(descr1, 0);

            // C# version of the same sequence in its own App_Command namespace, importing
            // Patterns. Because set runs before each issueCommand, the receiver sees IDs 1, 2 and
            // 3 in that order, and the final redo executes the command with ID 2 a second time.
            descr1 = "\n" +
                "using System;\n" +
                "using System.Collections.Generic;\n" +
                "using System.Linq;\n" +
                "using System.Text;\n" +
                "\n" +
                "using Patterns;\n" +
                "\n" +
                "namespace App_Command\n" +
                "{\n" +
                "	class Program\n" +
                "	{\n" +
                "		static void Main(string[] args)\n" +
                "		{\n" +
                "			invoker oInvoker;\n" +
                "			receiver oReceiver;\n" +
                "\n" +
                "			// Create a receiver\n" +
                "			oReceiver = new receiver();\n" +
                "\n" +
                "			// Create a invoker\n" +
                "			oInvoker = new invoker();\n" +
                "\n" +
                "			concreteCommand oCmd1, oCmd2, oCmd3;\n" +
                "\n" +
                "			// Create command\n" +
                "			oCmd1 = new concreteCommand();\n" +
                "			oCmd1.set(oReceiver, 1); // setup\n" +
                "			oInvoker.issueCommand(oCmd1); // Issue the command\n" +
                "\n" +
                "			oCmd2 = new concreteCommand();\n" +
                "			oCmd2.set(oReceiver, 2); // setup\n" +
                "			oInvoker.issueCommand(oCmd2); // Issue the command \n" +
                "\n" +
                "			oCmd3 = new concreteCommand();\n" +
                "			oCmd3.set(oReceiver, 3); // setup\n" +
                "			oInvoker.issueCommand(oCmd3); // Issue the command\n" +
                "\n" +
                "			// undo command for command 3\n" +
                "			oInvoker.undo();\n" +
                "\n" +
                "			// undo command for command 2\n" +
                "			oInvoker.undo();\n" +
                "\n" +
                "			// redo command for command 2\n" +
                "			oInvoker.redo();\n" +
                "\n" +
                "			// Wait for user to signal they are done\n" +
                "			Console.Write(\"\\nPress an key to quit... \");\n" +
                "			Console.ReadKey();\n" +
                "		}\n" +
                "	}\n" +
                "}\n" +
                "\n" +
                "// ==========================================\n";

            // Attaches the C# program to the test page, so it holds both programs before being
            // closed.
            AddSrcCSharp(descr1, 0);

            // Last explain page closed. The count this method leaves is read by the constructor
            // right after MakeWatchPages returns.
            DoneExplainPage();
        }

        /// <summary>
        /// Builds five work pages that replay the test program step by step: creating the invoker
        /// and receiver, issuing commands, two undos, one redo, and a page holding the expected
        /// output text. These pages use the CreateWorkPage and DoneWorkPage pair rather than the
        /// explain pair.
        /// </summary>
        private void MakeWatchPages()
        {
            // Reset before the first work page so only this call's pages are counted.
            _iNumWatchSteps = 0;
            CreateWorkPage();

            string descr1 = "WATCHING IT WORK - Checking the result.\n\nFirst we create an 'invoker' and also a 'receiver'.\n\nThese are the basic " +
                "classes that send and receive commands.";
            // Work pages start their prose with the WATCHING IT WORK marker, and the steps that
            // follow are labelled step 2 to step 4 and then results.
            AddDescr1(descr1);

            // The C++ excerpt uses pointer declarations while the C# one below uses plain
            // references; otherwise both list the same four statements with a blank spacer line.
            AddCodeCpp("invoker   *oInvoker;");
            AddCodeCpp("receiver  *oReceiver;");
            AddCodeCpp("   ");
            AddCodeCpp("oReceiver = new receiver();");
            AddCodeCpp("oInvoker = new invoker();");

            AddCodeCSharp("invoker   oInvoker;");
            AddCodeCSharp("receiver  oReceiver;");
            AddCodeCSharp("   ");
            AddCodeCSharp("oReceiver = new receiver();");
            AddCodeCSharp("oInvoker = new invoker();");

            DoneWorkPage();

            CreateWorkPage();
            // Step 2's prose speaks of three commands, while both excerpts show only the first
            // command being created, set and issued.
            descr1 = "WATCHING IT WORK - step 2\n\nNow we create 3 new commands, and assign the receiver to them as well as setting their command IDs " +
                "from 1 to 3.\n\nWe then issue the command and walk into the call to see how it is handled.";
            AddDescr1(descr1);

            AddCodeCpp("concreteCommand   *oCmd1, *oCmd2, *oCmd3;");
            AddCodeCpp("   ");
            AddCodeCpp("oCmd1 = new concreteCommand();  // Create command");
            AddCodeCpp("oCmd1->set(oReceiver,1);   // Setup");
            AddCodeCpp("oInvoker->issueCommand(oCmd1);   // Issue the command");

            AddCodeCSharp("concreteCommand   oCmd1, oCmd2, oCmd3;");
            AddCodeCSharp("   ");
            AddCodeCSharp("oCmd1 = new concreteCommand();  // Create command");
            AddCodeCSharp("oCmd1.set(oReceiver,1);   // Setup");
            AddCodeCSharp("oInvoker.issueCommand(oCmd1);   // Issue the command");

            // A trailing ellipsis goes to the C++ excerpt only, after the C# excerpt lines have
            // been added.
            AddCodeCpp("...");

            DoneWorkPage();

            CreateWorkPage();
            // Step 3 covers both undo calls on one page.
            descr1 = "WATCHING IT WORK - step 3\n\nNow we issue the 'undo' command twice and see what it does.\n\nSee the undo being done, and the command kept around in case there is " +
                "a 'redo'.";
            AddDescr1(descr1);

            // The C++ excerpt opens with an extra comment line that the C# excerpt does not have.
            AddCodeCpp("// Issue undo, it knows only to undo the last thing that was done");
            AddCodeCpp("oInvoker->undo();   // undo for command 3");
            AddCodeCpp("// Issue undo");
            AddCodeCpp("oInvoker->undo();   // undo for command 2");

            AddCodeCSharp("oInvoker.undo();   // undo for command 3");
            AddCodeCSharp("// Issue undo");
            AddCodeCSharp("oInvoker.undo();   // undo for command 2");

            DoneWorkPage();

            CreateWorkPage();
            // Step 4 covers the single redo. It expects command 2 because the second undo pushed 2
            // on top of 3 in the redo stack.
            descr1 = "WATCHING IT WORK - step 4\n\nNow we issue the 'redo' command and watch how it redoes command 2.";
            AddDescr1(descr1);

            // Both excerpts carry the same two-line note ahead of the redo call.
            AddCodeCpp("// Issue Redo, it knows what was undone last if no new command");
            AddCodeCpp("// has come in after the last undo or redo");
            AddCodeCpp("oInvoker->redo();   // redo for command 2");

            AddCodeCSharp("// Issue Redo, it knows what was undone last if no new command");
            AddCodeCSharp("// has come in after the last undo or redo");
            AddCodeCSharp("oInvoker.redo();   // redo for command 2");

            DoneWorkPage();

            CreateWorkPage();
            // Expected output text laid out in the order the sample issues its calls. For each
            // command, command constructor called comes before concreteCommand constructor called,
            // because C# runs the base constructor first. Each stack line is a prefix ending in a
            // space, then one space and an ID per entry from top to bottom, which is why 3 2 1
            // follows two spaces. After both undos the redo line reads 2 3, with 2 on top because
            // it was undone last.
            descr1 = "WATCHING IT WORK - results\n" +
                "\n" +
                "receiver constructor called\n" +
                "invoker constructor called\n" +
                "command constructor called\n" +
                "concreteCommand constructor called\n" +
                "command set called, id of 1\n" +
                "invoker issueCommand called\n" +
                "concreteCommand execute called, execute the command\n" +
                "receiver execute called, id of 1\n" +
                "command undoable called\n" +
                "command constructor called\n" +
                "concreteCommand constructor called\n" +
                "command set called, id of 2\n" +
                "invoker issueCommand called\n" +
                "concreteCommand execute called, execute the command\n" +
                "receiver execute called, id of 2\n" +
                "command undoable called\n" +
                "command constructor called\n" +
                "concreteCommand constructor called\n" +
                "command set called, id of 3\n" +
                "invoker issueCommand called\n" +
                "concreteCommand execute called, execute the command\n" +
                "receiver execute called, id of 3\n" +
                "command undoable called\n" +
                 "invoker undo called\n" +
                "before - On undo stack,  3 2 1\n" +
                "before - On redo stack,\n" +
                "concreteCommand undo called, we do the 'undo' in this call\n" +
                "after - On undo stack,  2 1\n" +
                "after - On redo stack,  3\n" +
                "invoker undo called\n" +
                "before - On undo stack,  2 1\n" +
                "before - On redo stack,  3\n" +
                "concreteCommand undo called, we do the 'undo' in this call\n" +
                "after - On undo stack,  1\n" +
                "after - On redo stack,  2 3\n" +
                "invoker redo called\n" +
                "before - On undo stack,  1\n" +
                "before - On redo stack,  2 3\n" +
                "concreteCommand execute called, execute the command\n" +
                "receiver execute called, id of 2\n" +
                "after - On undo stack,  2 1\n" +
                "after - On redo stack,  3\n" +
                "\n" +
                "Press an key to quit...\n" +
                "\n";
            // The whole results transcript goes in as prose, not as code, so it is shown as page
            // description.
            AddDescr1(descr1);

            // Closes the results page, the fifth and last work page.
            DoneWorkPage();
        }
    }
}
