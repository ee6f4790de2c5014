/*
 * Builds the teaching content for the Adapter pattern: a title, short phrases, a long rationale, a
 * picture, a set of explain pages and a set of watch pages. The constructor sets inherited text
 * fields, then calls MakeExplainPages and MakeWatchPages, and only then sums their step counters.
 * Every page is opened with a Create call, filled with descriptions, code lines and full source
 * text, and closed with the matching Done call, so this bracketing order must be kept. The sample
 * program is carried twice, as C++ and as C#, and each language's text has to stay in step with
 * the other and with the printed results on the last watch page.
 */
using System;

namespace PatternExpert.Content.Patterns
{
	/// <summary>
	/// Pattern page for the Adapter pattern; all its state lives in fields inherited from
	/// PatternBase, which this class only fills in.
	/// </summary>
	internal class Adaptor : PatternBase
	{
		/// <summary>
		/// Everything is built eagerly here, so creating the object fully prepares every page
		/// before any of them is shown.
		/// </summary>
		public Adaptor()
		{
			// The header and tooltip are separate from the title and phrase fields below, so
			// changing the displayed name means editing several strings consistently.
			_Header = "Adaptor"; _ToolTip =	"Pattern: Adaptor - Adapt a new class to work with legacy code.";

			_title = "Adaptor";
			_what = "Adapter - Keeping legacy classes working.";
			_phrase = "Adapt a new object to work with existing classes.";

			// The rationale is one concatenated string; the "\n" pairs create blank lines between
			// paragraphs in the displayed text.
			_why =
				"Adapting an new object (for example, a class library that was purchased) to be used " +
				"just like another existing object, but the new object has a different interface to it.\n" +
				"\n" +
				"The Adapter class may also have to handle calls that the new class does not normally handle. " +
				"This is the case when the incoming class lacks some minor functionality but it is still " +
				"worth the trouble adapting it into the system.\n" +
				"\n" +
				"e.g. Buy a new text editing control and we want to show it in your GUI editor.\n" +
				"\n" +
				"Say you already have a text editing control, but not nearly as good as the one just bought. " +
				"So we write an 'adapter' class to add it to our existing program without having to do " +
				"major changes to our program.";
			// The picture comes from the project resources under the name Adapter, not Adaptor, so
			// renaming the resource breaks this line at compile time.
			_Picture = Properties.Resources.Adapter;

			// Explain pages are built before watch pages, and the sum below reads the counters
			// both methods reset, so it must stay after both calls.
			MakeExplainPages();
			MakeWatchPages();

			// Calculate total number of explain and watch steps
			_NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
		}

		// *********************************************************

		private void MakeExplainPages()
		{
			// The counter is reset here rather than in the constructor, so calling this method
			// again starts the explain count over instead of adding to it.
			_iNumExplainSteps = 0;

			// Each explain page follows the same shape: open the page, add a heading item, a
			// description, short code lines in both languages, full source in both languages, then
			// close the page.
			CreateExplainPage();

			// Names the class this first page introduces; later pages use AddInterface or no
			// heading call at all.
			AddClass("newIncomingClass");

			// The description is held in sTmp, which is reused for every later block of text, so
			// each block must be fully assigned before it is passed on.
			string sTmp =
				"We add the class that we will be adapting to, newIncomingClass.\n"+
				"\n"+
				"It has different methods in it than our existing main class has, that we "+
				"will specify here to show a reason for making an adapter.\n"+
				"\n"+
				"The new class breaks one of the older classes methods into two new methods, "+
				"this was done as an example to allow the caller more control.\n"+
				"\n"+
				"We want to first adapt this new class into our program with as little changes to "+
				"our program as possible, later we may take advantage of the new calls.\n";
			AddDescr1(sTmp);

			// Short code lines are added one call per line, with "..." standing for the parts left
			// out; the C++ and C# lists are kept parallel line for line.
			AddCodeCpp("...");
			AddCodeCpp("   void alternateMethodAPart1(void);");
			AddCodeCpp("   void alternateMethodAPart2(void);");
			AddCodeCpp("   ");
			AddCodeCpp("   void alternateMethodB(void);");
			AddCodeCpp("};");

			AddCodeCSharp("   public void alternateMethodAPart1() ...");
			AddCodeCSharp("   public void alternateMethodAPart2() ...");
			AddCodeCSharp("   ");
			AddCodeCSharp("   public void alternateMethodB() ...");
			AddCodeCSharp("};");

			string sComments = 
				"// Pattern: Adapter\n"+
				"// Object: newIncomingClass\n"+
				"// Purpose: New incoming class that we want to use with our already\n"+
				"// existing class objects. We will use an 'adapter' so we \n"+
				"// do not have to change either side and still get them\n"+
				"// to work together.\n" +
				"// Relationships: Base class, so none.\n" +
				"// Methods:\n" +
				"//     alternateMethodAPart1 - Example method\n" +
				"//     alternateMethodAPart2 - Example method\n" +
				"//     alternateMethodB - Example method\n";

			// The C++ source for newIncomingClass is one string holding both the header and the
			// implementation, separated by a line of "=" characters.
			sTmp = "\n";
			sTmp += "#pragma once\n";
			sTmp += "// File: newIncomingClass.h\n";
			// sComments is inserted a second time at 118 so the .cpp part carries the same header
			// block as the .h part.
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "class newIncomingClass\n";
			sTmp += "{\n";
			sTmp += "public:\n";
			sTmp += "\tnewIncomingClass(void);\n";
			sTmp += "\t~newIncomingClass(void);\n";
			sTmp += "\n";
			sTmp += "\t// New calls that are designed to work together\n";
			sTmp += "\tvoid alternateMethodAPart1(void);\n";
			sTmp += "\tvoid alternateMethodAPart2(void);\n";
			sTmp += "\n";
			sTmp += "\t// New call that is a direct correspondant to an existing call\n";
			sTmp += "\tvoid alternateMethodB(void);\n";
			sTmp += "};\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			sTmp += "\n";
			sTmp += "#include <stdio.h>\n";
			sTmp += "\n";
			sTmp += "#include \"newIncomingClass.h\"\n";
			sTmp += "\n";
			sTmp += "// File: newIncomingClass.cpp\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "newIncomingClass::newIncomingClass(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"newIncomingClass - constructor\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "newIncomingClass::~newIncomingClass(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"newIncomingClass - destructor\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "void newIncomingClass::alternateMethodAPart1(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"newIncomingClass - alternateMethodAPart1\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "void newIncomingClass::alternateMethodAPart2(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"newIncomingClass - alternateMethodAPart2\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "void newIncomingClass::alternateMethodB(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"newIncomingClass - alternateMethodB\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			// Full source is added in one call, unlike the per-line AddCodeCpp calls; this is the
			// text that holds complete compilable files.
			AddSrcCpp(sTmp);

			// sTmp is reset with "=" rather than "+=", so the C++ text already passed on is not
			// carried into the C# text.
			sTmp = "\n";
			sTmp += "using System;\n";
			sTmp += "\n";
			sTmp += "// File: newIncomingClass.cs\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "public class newIncomingClass\n";
			sTmp += "{\n";
			sTmp += "\tpublic newIncomingClass()\n";
			sTmp += "\t{\n";
			sTmp += "\t\tConsole.WriteLine(\"newIncomingClass constructor called\");\n";
			sTmp += "\t}\n";
			sTmp += "\n";
			sTmp += "\tpublic void alternateMethodAPart1()\n";
			sTmp += "\t{\n";
			sTmp += "\t\tConsole.WriteLine(\"newIncomingClass.alternateMethodAPart1 called\");\n";
			sTmp += "\t}\n";
			sTmp += "\n";
			sTmp += "\tpublic void alternateMethodAPart2()\n";
			sTmp += "\t{\n";
			sTmp += "\t\tConsole.WriteLine(\"newIncomingClass.alternateMethodAPart2 called\");\n";
			sTmp += "\t}\n";
			sTmp += "\n";
			sTmp += "\tpublic void alternateMethodB()\n";
			sTmp += "\t{\n";
			sTmp += "\t\tConsole.WriteLine(\"newIncomingClass.alternateMethodB called\");\n";
			sTmp += "\t}\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			// The C# constructor and methods print the exact lines that the results page in
			// MakeWatchPages repeats, so wording changes here must be copied there.
			AddSrcCSharp(sTmp);

			// Closes the first explain page; every CreateExplainPage in this method has a matching
			// DoneExplainPage before the next one opens.
			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// The second page introduces the target interface, so it uses AddInterface instead of
			// AddClass.
			AddInterface("IExistingInterface");

			sTmp =
				"Lets create 'IExistingInterface', which we will say is an " +
				"existing interface that we have in our design already.\n" +
				"\n" +
				"For this example we will define a couple of methods for this " +
				"existing interface. These correspond to the example routines in " +
				"our previously created 'newIncomingClass'.\n";
			AddDescr1(sTmp);
			// In the C++ display lines, the three methods are shown as pure virtual so the adapter
			// can supply them; the C# lines show plain interface members instead.
			AddCodeCpp("  // NOTE: Make all methods 'virtual' so we can subclass them in adapter");
			AddCodeCpp("  virtual void existingMethodA(void) = 0;");
			AddCodeCpp("  virtual void existingMethodB(void) = 0;");
			AddCodeCpp("  virtual int existingGetID(void) = 0;");
			AddCodeCpp("};");

			AddCodeCSharp("  void existingMethodA() ...");
			AddCodeCSharp("  void existingMethodB() ...");
			AddCodeCSharp("  int existingGetID() ...");
			AddCodeCSharp("}");

			// sComments is reassigned here for the interface, replacing the newIncomingClass block
			// used above.
			sComments =
				"// Pattern: Adapter\n" +
				"// Object: IExistingInterface\n" +
				"// Purpose: This is the existing interface that we need to adapt a new class to.\n" +
				"// Relationships: Base, so none.\n" +
				"// Methods:\n" +
				"//     existingMethodA - Example method\n" +
				"//     existingMethodB - Example method\n" +
				"//     existingGetID - Example method\n";

			// The C++ text gives the interface a constructor and destructor that print, while its
			// three methods stay pure virtual with no bodies.
			sTmp = "\n";
			sTmp += "#pragma once\n";
			sTmp += "// File: IExistingInterface.h\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "class IExistingInterface\n";
			sTmp += "{\n";
			sTmp += "public:\n";
			sTmp += "\tIExistingInterface(void);\n";
			sTmp += "\t~IExistingInterface(void);\n";
			sTmp += "\n";
			sTmp += "\t// NOTE: Make all methods 'virtual' so we can subclass them in adapter\n";
			sTmp += "\t// and call the new incoming class object instead\n";
			sTmp += "\tvirtual void existingMethodA(void) = 0;\n";
			sTmp += "\tvirtual void existingMethodB(void) = 0;\n";
			sTmp += "\tvirtual int existingGetID(void) = 0;\n";
			sTmp += "};\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			sTmp += "\n";
			sTmp += "#include <stdio.h>\n";
			sTmp += "#include \"IExistingInterface.h\"\n";
			sTmp += "\n";
			sTmp += "// File: IExistingInterface.cpp\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "IExistingInterface::IExistingInterface(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"IExistingInterface - constructor\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "IExistingInterface::~IExistingInterface(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"IExistingInterface - destructor\\n\");\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			AddSrcCpp(sTmp);

			// The C# version is a real interface with no constructor, so it prints nothing of its
			// own; that is why the results page has no interface line.
			sTmp = "\n";
			sTmp += "using System;\n";
			sTmp += "\n";
			sTmp += "// File: IExistingInterface.cs\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "\t// IExistingInterface\n";
			sTmp += "\tpublic interface IExistingInterface\n";
			sTmp += "\t{\n";
			sTmp += "\n";
			sTmp += "\t\tvoid existingMethodA();\n";
			sTmp += "\t\tvoid existingMethodB();\n";
			sTmp += "\t\tint existingGetID();\n";
			sTmp += "\t}\n";
			sTmp += "\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			AddSrcCSharp(sTmp);

			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// The third page presents the adapter class, which ties the two earlier pages together
			// by implementing the interface and holding a newIncomingClass.
			AddClass("adapter");

			sTmp =
				"Now we use the 'IExistingInterface' interface to create " +
				"our 'adaptor' class.\n" +
				"\n" +
				"We override the standard methods and adapt to the 'newIncomingClass' calls.";
			AddDescr1(sTmp);

			// The C++ lines show inheritance from IExistingInterface and the C# lines show
			// interface implementation; both list the same three methods.
			AddCodeCpp("class adapter : public IExistingInterface");
			AddCodeCpp("{");
			AddCodeCpp("...");
			AddCodeCpp("   // NOTE: Subclass all methods from the target class");
			AddCodeCpp("   void existingMethodA(void);");
			AddCodeCpp("   void existingMethodB(void);");
			AddCodeCpp("   int existingGetID(void);");
			AddCodeCpp("};");

			AddCodeCSharp("public class adapter : IExistingInterface");
			AddCodeCSharp("{");
			AddCodeCSharp("...");
			AddCodeCSharp("   // NOTE: Support all methods from the target class");
			AddCodeCSharp("   public void existingMethodA() ...");
			AddCodeCSharp("   public void existingMethodB() ...");
			AddCodeCSharp("   public int existingGetID() ...");
			AddCodeCSharp("};");

			// This comment block describes the adapter's relationship to IExistingInterface and is
			// shared by adapter.h, adapter.cpp and adapter.cs.
			sComments =
				"// Pattern: Adapter\n" +
				"// Object: adapter\n" +
				"// Purpose: This is the adapter class.\n" +
				"//    It supports the IExistingInterface interface and appears to the existing\n" +
				"//    system as a IExistingInterface object.\n" +
				"//    When it gets any calls, it then handles them in the appropiate\n" +
				"//    manner so that the newIncomingClass class gets called\n" +
				"// Relationships: Derived from IExistingInterface, the class we are adapting to.\n" +
				"// Methods:\n" +
				"//     existingMethodA - Example method\n" +
				"//     existingMethodB - Example method\n" +
				"//     existingGetID - Example method\n";

			// The C++ adapter header includes both earlier headers because it derives from one
			// class and holds a pointer to the other.
			sTmp = "\n";
			sTmp += "#include \"IExistingInterface.h\"\n";
			sTmp += "#include \"newIncomingClass.h\"\n";
			sTmp += "\n";
			sTmp += "// File: adapter.h\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "class adapter : public IExistingInterface\n";
			sTmp += "{\n";
			sTmp += "public:\n";
			sTmp += "\tadapter(void);\n";
			sTmp += "\t~adapter(void);\n";
			sTmp += "\n";
			sTmp += "\t// NOTE: Subclass all methods from the IExistingInterface class\n";
			sTmp += "\tvoid existingMethodA(void);\n";
			sTmp += "\tvoid existingMethodB(void);\n";
			sTmp += "\tint existingGetID(void);\n";
			sTmp += "\n";
			sTmp += "private:\n";
			sTmp += "\t// Private variable to hold the new incoming class object we will make\n";
			// The C++ member is spelled onewIncomingClass in this full source, while the short
			// display lines on later pages spell it oNewIncomingClass.
			sTmp += "\tnewIncomingClass *onewIncomingClass;\n";
			sTmp += "};\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			sTmp += "\n";
			sTmp += "#include <stdio.h>\n";
			sTmp += "#include \"adapter.h\"\n";
			sTmp += "\n";
			sTmp += "// File: adapter.cpp\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "adapter::adapter(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"adapter - constructor\\n\");\n";
			sTmp += "\t// Create the object we want to adapt to\n";
			// In the C++ text the adapter creates its newIncomingClass in the constructor and
			// deletes it in the destructor, so the adapter owns that object for its whole
			// lifetime.
			sTmp += "\tonewIncomingClass = new newIncomingClass;\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "adapter::~adapter(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"adapter - destructor\\n\");\n";
			sTmp += "\t// Delete the object we adapted to\n";
			sTmp += "\tdelete onewIncomingClass;\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "\n";
			sTmp += "// NOTE: Subclass all methods from the IExistingInterface class\n";
			sTmp += "\n";
			// existingMethodA forwards to two calls, Part1 then Part2, in that order, which is the
			// one-to-many case the explain pages describe.
			sTmp += "void adapter::existingMethodA(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"adapter - existingMethodA\\n\");\n";
			sTmp += "\t// For example, one call in the existing class may result in two \n";
			sTmp += "\t// calls to the new incoming object - We are 'adapting'\n";
			sTmp += "\tonewIncomingClass->alternateMethodAPart1();\n";
			sTmp += "\tonewIncomingClass->alternateMethodAPart2();\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "void adapter::existingMethodB(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"adapter - existingMethodB\\n\");\n";
			sTmp += "\t// There may be a direct one-to-one relationship for some calls.\n";
			sTmp += "\tonewIncomingClass->alternateMethodB();\n";
			sTmp += "}\n";
			sTmp += "\n";
			// existingGetID makes no call to newIncomingClass and answers from the adapter itself,
			// returning the fixed value 1000.
			sTmp += "int adapter::existingGetID(void)\n";
			sTmp += "{\n";
			sTmp += "\tprintf(\"adapter - existingGetID\\n\");\n";
			sTmp += "\t// NOTE: oNewIncomingClass does not support this method, so\n";
			sTmp += "\t// we support it in the adapter\n";
			sTmp += "\treturn 1000;\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "} // namespace Patterns\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			AddSrcCpp(sTmp);

			// The C# adapter mirrors the C++ one but has no destructor; its constructor prints
			// before creating newIncomingClass, which fixes the order of the first two result
			// lines.
			sTmp = "\n";
			sTmp += "using System;\n";
			sTmp += "\n";
			sTmp += "// File: adapter.cs\n";
			sTmp += sComments;
			sTmp += "\n";
			sTmp += "namespace Patterns\n";
			sTmp += "{\n";
			sTmp += "\n";
			sTmp += "\tpublic class adapter : IExistingInterface\n";
			sTmp += "\t{\n";
			sTmp += "\t\tpublic adapter()\n";
			sTmp += "\t\t{\n";
			sTmp += "\t\t\tConsole.WriteLine(\"adapter constructor called\");\n";
			sTmp += "\t\t\t// Create the object we want to adapt to\n";
			// Because this line comes after the WriteLine above, "adapter constructor called" is
			// printed before "newIncomingClass constructor called".
			sTmp += "\t\t\toNewIncomingClass = new newIncomingClass();\n";
			sTmp += "\t\t}\n";
			sTmp += "\n";
			sTmp += "\t\t// NOTE: Support all methods from IExistingInterface\n";
			sTmp += "\t\tpublic void existingMethodA()\n";
			sTmp += "\t\t{\n";
			sTmp += "\t\t\tConsole.WriteLine(\"adapter.existingMethodA called\");\n";
			sTmp += "\t\t\toNewIncomingClass.alternateMethodAPart1();\n";
			sTmp += "\t\t\toNewIncomingClass.alternateMethodAPart2();\n";
			sTmp += "\t\t}\n";
			sTmp += "\n";
			sTmp += "\t\tpublic void existingMethodB()\n";
			sTmp += "\t\t{\n";
			sTmp += "\t\t\tConsole.WriteLine(\"adapter.existingMethodB called\");\n";
			sTmp += "\t\t\toNewIncomingClass.alternateMethodB();\n";
			sTmp += "\t\t}\n";
			sTmp += "\n";
			sTmp += "\t\tpublic int existingGetID()\n";
			sTmp += "\t\t{\n";
			sTmp += "\t\t\tConsole.WriteLine(\"adapter.existingGetID called\");\n";
			sTmp += "\t\t\t// NOTE: oNewIncomingClass does not support this method, so\n";
			sTmp += "\t\t\t// we support it in the adapter\n";
			// The C# version returns the same 1000 as the C++ version, keeping the two samples
			// equivalent.
			sTmp += "\t\t\treturn 1000;\n";
			sTmp += "\t\t}\n";
			sTmp += "\n";
			// The C# field is declared after the methods but is still assigned in the constructor
			// before any method can use it.
			sTmp += "\t\tprivate newIncomingClass oNewIncomingClass;\n";
			sTmp += "\t}\n";
			sTmp += "\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			AddSrcCSharp(sTmp);

			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// This page holds only a description, with no code lines or source, summarising the
			// two mapping cases and the call the adapter answers itself.
			sTmp =
				"The 'adapter' class uses the target 'IExistingInterface' interface " +
				"and appears to the existing system as a 'IExistingInterface' object.\n" +
				"\n" +
				"When 'adapter' gets any calls, it then handles them in the appropiate " +
				"manner so that the 'newIncomingClass' class gets called.\n" +
				"\n" +
				"Note that in this adapter, when we get the existingMethodA call, we need to " +
				"make 2 calls to the new class to get the equivalant functionality.\n" +
				"\n" +
				"Also note that in this adapter, when we get the existingGetID call, we need " +
				"to handle it in the adapter since the newIncomingClass class does not handle it.\n";
			AddDescr1(sTmp);
			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// The following three pages each repeat one part of the adapter's code in short form,
			// alongside a description, so they must match the full source above.
			sTmp =
				"Let's look at the 'adapter' class in more detail.\n" +
				"\n" +
				"In the constructor it creates an instance of the class it is adapting " +
				"to, which is the 'newIncomingClass' class.";
			AddDescr1(sTmp);

			// These display lines use oNewIncomingClass and leave out the printf call that the
			// full C++ source contains.
			AddCodeCpp("adapter::adapter(void)");
			AddCodeCpp("{");
			AddCodeCpp("   // Create the object we want to adapt to");
			AddCodeCpp("   oNewIncomingClass = new newIncomingClass;");
			AddCodeCpp("}");

			AddCodeCSharp("public adapter()");
			AddCodeCSharp("{");
			AddCodeCSharp("   // Create the object we want to adapt to");
			AddCodeCSharp("   oNewIncomingClass = new newIncomingClass();");
			AddCodeCSharp("}");

			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// This page covers the one-to-many mapping; its code lines must keep Part1 before
			// Part2 to match the full source and the results page.
			sTmp =
				"When we get a call in the adapter, it may result in more than " +
				"one call to the new incoming class.\n" +
				"\n" +
				"In this adapter, when we get the existingMethodA call, we need to " +
				"make 2 calls to the new class to get the equivalant functionality.\n";
			AddDescr1(sTmp);

			AddCodeCpp("void adapter::existingMethodA(void)");
			AddCodeCpp("{");
			AddCodeCpp("   // One call in the existing class may result in two");
			AddCodeCpp("   // calls to the new incoming object - We are 'adapting'");
			AddCodeCpp("   oNewIncomingClass->alternateMethodAPart1();");
			AddCodeCpp("   oNewIncomingClass->alternateMethodAPart2();");
			AddCodeCpp("}");

			AddCodeCSharp("public void existingMethodA()");
			AddCodeCSharp("{");
			AddCodeCSharp("   // One call in the existing class may result in two");
			AddCodeCSharp("   // calls to the new incoming object - We are 'adapting'");
			AddCodeCSharp("   oNewIncomingClass.alternateMethodAPart1();");
			AddCodeCSharp("   oNewIncomingClass.alternateMethodAPart2();");
			AddCodeCSharp("}");

			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// This page covers the one-to-one mapping, where existingMethodB forwards directly to
			// alternateMethodB.
			sTmp =
				"Other calls may be direct one-to-one. This will be common since the incoming " +
				"class was selected because it closely fits into our existing program.\n" +
				"\n" +
				"It requires some adapting to, but it should be fairly close already.\n";
			AddDescr1(sTmp);

			AddCodeCpp("void adapter::existingMethodB(void)");
			AddCodeCpp("{");
			AddCodeCpp("   // There may be a direct one-to-one relationship for some calls.");
			AddCodeCpp("   oNewIncomingClass->alternateMethodB();");
			AddCodeCpp("}");

			AddCodeCSharp("public void existingMethodB()");
			AddCodeCSharp("{");
			AddCodeCSharp("   // There may be a direct one-to-one relationship for some calls.");
			AddCodeCSharp("   oNewIncomingClass.alternateMethodB();");
			AddCodeCSharp("}");

			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// A closing summary page with a description only, like the page at 485.
			sTmp =
				"So, the 'adapter' class is really quite simple.\n" +
				"\n" +
				"It just pretends to be a standard subclass of our existing class.\n" +
				"\n" +
				"Then it passes off all calls to the new class, doing any changes that " +
				"it needs to.\n" +
				"\n" +
				"Adapter - Making legacy classes work together";
			AddDescr1(sTmp);
			DoneExplainPage();

			// ---------------

			CreateExplainPage();

			// The last explain page shows only outline lines in the code area and puts the whole
			// test program in the source text.
			sTmp =
				"* Now we create a small test fragment so we can walk through the " +
				"pattern to see how it works.\n" +
				"\n";
			AddDescr1(sTmp);

			// The C++ outline shows a _tmain signature while the C# outline shows Main with
			// surrounding "..." lines.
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

			// ---------------

			sTmp = "\n";
			// The C++ test program includes TCHAR.h for _tmain and _TCHAR, and only adapter.h,
			// which in turn brings in the other two headers.
			sTmp += "#include <stdio.h>\n";
			sTmp += "#include <TCHAR.h>\n";
			sTmp += "\n";
			sTmp += "#include \"adapter.h\"\n";
			sTmp += "\n";
			sTmp += "using namespace Patterns;\n";
			sTmp += "\n";
			sTmp += "int _tmain(int argc, _TCHAR* argv[])\n";
			sTmp += "{\n";
			sTmp += "\tadapter *oAdapter;\n";
			sTmp += "\n";
			sTmp += "\t// Create an instance of the adapter\n";
			sTmp += "\t// It is the adapters responsibility to create an instance\n";
			sTmp += "\t// of the new class it is adapting to.\n";
			// The test creates only the adapter; the newIncomingClass object comes from the
			// adapter's constructor, as the comments in the sample say.
			sTmp += "\toAdapter = new adapter();\n";
			sTmp += "\n";
			sTmp += "\t// Call the method that results in 2 calls to the new class\n";
			sTmp += "\toAdapter->existingMethodA();\n";
			sTmp += "\n";
			sTmp += "\t// Call the method that is a 1-to-1 mapping of an existing call\n";
			sTmp += "\toAdapter->existingMethodB();\n";
			sTmp += "\n";
			sTmp += "\t// get the ID\n";
			sTmp += "\tint id;\n";
			sTmp += "\tid = oAdapter->existingGetID();\n";
			sTmp += "\n";
			sTmp += "\t// Wait for user to signal they are done\n";
			sTmp += "\tprintf(\"\\nPress an key to quit...\");\n";
			sTmp += "\tgetchar();\n";
			sTmp += "\treturn 0;\n";
			sTmp += "}\n";
			sTmp += "\n";
			// This is the only full source block on this page that is not followed by
			// DoneExplainPage; the C# block below is added to the same page first.
			AddSrcCpp(sTmp);

			// ---------------

			sTmp = "\n";
			// The C# test program wraps Main in class Program inside namespace App_Adaptor and
			// brings in the Patterns namespace for the three sample types.
			sTmp += "using System;\n";
			sTmp += "using System.Collections.Generic;\n";
			sTmp += "using System.Linq;\n";
			sTmp += "using System.Text;\n";
			sTmp += "\n";
			sTmp += "using Patterns;\n";
			sTmp += "\n";
			sTmp += "namespace App_Adaptor\n";
			sTmp += "{\n";
			sTmp += "\tclass Program\n";
			sTmp += "\t{\n";
			sTmp += "\t\tstatic void Main(string[] args)\n";
			sTmp += "\t\t{\n";
			sTmp += "\t\t\tadapter oAdapter;\n";
			sTmp += "\t\t\t \n";
			sTmp += "\t\t\t// Create an instance of the adapter\n";
			sTmp += "\t\t\t// It is the adapters responsibility to create an instance\n";
			sTmp += "\t\t\t// of the new class it is adapting to.\n";
			sTmp += "\t\t\toAdapter = new adapter();\n";
			sTmp += "\t\t\t \n";
			sTmp += "\t\t\t// Call the method that results in 2 calls to the new class\n";
			sTmp += "\t\t\toAdapter.existingMethodA();\n";
			sTmp += "\t\t\t \n";
			sTmp += "\t\t\t// Call the method that is a 1-to-1 mapping of an existing call\n";
			sTmp += "\t\t\toAdapter.existingMethodB();\n";
			sTmp += "\t\t\t \n";
			sTmp += "\t\t\t// get the ID\n";
			sTmp += "\t\t\tint id;\n";
			sTmp += "\t\t\tid = oAdapter.existingGetID();\n";
			sTmp += "\t\t\t \n";
			sTmp += "\t\t\t// Wait for user to signal they are done\n";
			// The prompt text here is repeated at the end of the results page, so the two strings
			// need to change together.
			sTmp += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
			sTmp += "\t\t\tConsole.ReadKey();\n";
			sTmp += "\t\t}\n";
			sTmp += "\t}\n";
			sTmp += "}\n";
			sTmp += "\n";
			sTmp += "// ==========================================\n";
			AddSrcCSharp(sTmp);

			// Closes the ninth and last explain page.
			DoneExplainPage();
		}

		// *********************************************************
		// *********************************************************

		private void MakeWatchPages()
		{
			// Like the explain counter, the watch counter is reset here and not in the
			// constructor.
			_iNumWatchSteps = 0;

			// Watch pages use CreateWorkPage and DoneWorkPage instead of the explain calls, and
			// each one shows a single step of the test program running.
			CreateWorkPage();

			// Each watch page begins with the "WATCHING IT WORK" heading inside its description
			// text, followed by a step label.
			string sTmp =
				"WATCHING IT WORK - Checking the result.\n" +
				"\n" +
				"The first thing we do is create the 'adapter' class.\n" +
				"\n" +
				"It is up to this 'adapter' to internally create the class object that " +
				"we are adapting to, which is the 'newIncomingClass' in this example.";
			AddDescr1(sTmp);

			// The C++ line initialises the pointer to 0 while the C# line only declares the
			// variable; both are then assigned the new adapter.
			AddCodeCpp("adapter *oAdapter = 0;");
			AddCodeCpp(" ");
			AddCodeCpp("   // Create an instance of the adapter");
			AddCodeCpp("   oAdapter = new adapter();");

			AddCodeCSharp("adapter oAdapter;");
			AddCodeCSharp(" ");
			AddCodeCSharp("   // Create an instance of the adapter");
			AddCodeCSharp("   oAdapter = new adapter();");

			// The first watch page ends after the adapter is created, matching the first two lines
			// of the results.
			DoneWorkPage();

			CreateWorkPage();

			sTmp =
				"WATCHING IT WORK - step 2\n" +
				"\n" +
				"When we call the adapter 'existingMethodA' method, that call requires two " +
				"calls to the incoming class and makes them inside of the 'adapter'.";
			AddDescr1(sTmp);

			// The code lines put the caller's call first, then "...", then the two calls made
			// inside the adapter, showing the hand-off from one to the other.
			AddCodeCpp("// Call the method that results in 2 calls to the new class");
			AddCodeCpp("oAdapter->existingMethodA();");
			AddCodeCpp("...");
			AddCodeCpp("oNewIncomingClass->alternateMethodAPart1();");
			AddCodeCpp("oNewIncomingClass->alternateMethodAPart2();");

			AddCodeCSharp("// Call the method that results in 2 calls to the new class");
			AddCodeCSharp("oAdapter.existingMethodA();");
			AddCodeCSharp("...");
			AddCodeCSharp("oNewIncomingClass.alternateMethodAPart1();");
			AddCodeCSharp("oNewIncomingClass.alternateMethodAPart2();");

			DoneWorkPage();

			CreateWorkPage();

			sTmp =
				"WATCHING IT WORK - step 3\n" +
				"\n" +
				"When we call the adapter 'existingMethodB' method, that call is a one-to-one " +
				"mapping in the incoming class.";
			AddDescr1(sTmp);

			// Step 3 uses the same layout as step 2 but with a single forwarded call, the
			// one-to-one case.
			AddCodeCpp("// Call the method that is a 1-to-1 mapping of an existing call");
			AddCodeCpp("oAdapter->existingMethodB();");
			AddCodeCpp("...");
			AddCodeCpp("oNewIncomingClass->alternateMethodB();");

			AddCodeCSharp("// Call the method that is a 1-to-1 mapping of an existing call");
			AddCodeCSharp("oAdapter.existingMethodB();");
			AddCodeCSharp("...");
			AddCodeCSharp("oNewIncomingClass.alternateMethodB();");

			DoneWorkPage();

			CreateWorkPage();

			// Step 4 has no "..." line and no forwarded call because existingGetID is answered by
			// the adapter without touching newIncomingClass.
			sTmp =
				"WATCHING IT WORK - step 4\n" +
				"\n" +
				"When we call the adapter 'existingGetID' method, that call is not supported in the " +
				"incoming class.\n" +
				"\n" +
				"We can handle any simple call like this in the adapter, to keep the original program " +
				"unchanged.\n" +
				"\n" +
				"We simply return the ID requested in this call.\n";
			AddDescr1(sTmp);

			AddCodeCpp("// get the ID");
			AddCodeCpp("id = oAdapter->existingGetID();");

			AddCodeCSharp("// get the ID");
			// Only the C# lines declare id here; the C++ lines assign to id without showing its
			// declaration.
			AddCodeCSharp("int id;");
			AddCodeCSharp("id = oAdapter.existingGetID();");

			DoneWorkPage();

			CreateWorkPage();

			// The results page shows expected console output as plain description text, not as
			// code, and nothing links it to the sample source, so it must be edited by hand when
			// the sample strings change.
			sTmp = "WATCHING IT WORK - results\n";
			sTmp += "\n";
			// The lines follow the C# program's output in call order: adapter constructor,
			// newIncomingClass constructor, existingMethodA with its two parts, existingMethodB
			// with its one call, then existingGetID.
			sTmp += "adapter constructor called\n";
			sTmp += "newIncomingClass constructor called\n";
			sTmp += "adapter.existingMethodA called\n";
			sTmp += "newIncomingClass.alternateMethodAPart1 called\n";
			sTmp += "newIncomingClass.alternateMethodAPart2 called\n";
			sTmp += "adapter.existingMethodB called\n";
			sTmp += "newIncomingClass.alternateMethodB called\n";
			sTmp += "adapter.existingGetID called\n";
			sTmp += "\n";
			sTmp += "Press an key to quit...\n";
			sTmp += "\n";
			// The text is added with AddDescr1 like the other descriptions, so it appears in the
			// description area of the page.
			AddDescr1(sTmp);

			// Closes the fifth and last watch page; if each watch and explain page counted as one
			// step, the constructor's sum would be 2 + 9 + 5 = 16.
			DoneWorkPage();
		}
	}
}
