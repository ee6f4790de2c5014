/*
 * Builds the teaching content for the Bridge pattern. The constructor fills the inherited header,
 * tooltip, title, summary, rationale and picture fields, then calls two builders that lay out
 * pages through base-class helpers. MakeExplainPages creates seven explain pages, each bracketed
 * by CreateExplainPage and DoneExplainPage; most of them hold a description, short C++ and C#
 * snippets, and full listings assembled line by line in S. MakeWatchPages adds four work pages
 * that replay the sample Main and show the console output it produces. The step total is computed
 * only after both builders have reset and used their page counters.
 */
using System;
using System.IO;

using PatternExpert.Properties;

// ==========================================

// Pattern: Bridge
// Purpose: Seperate the API to an object, to allow for
//   multiple implementations under it.

namespace PatternExpert.Content.Patterns
{
	/// <summary>
	/// Supplies content only. Every underscore field it assigns is inherited from PatternBase,
	/// because none is declared here, and all pages are built inside the constructor, so a new
	/// instance is populated once construction returns.
	/// </summary>
	internal class Bridge : PatternBase
	{
		// Constructor
		public Bridge()
		{
			// _Header is the short label and _ToolTip is a one-line restatement of the purpose;
			// the longer page texts follow in _title through _why.
			_Header = "Bridge";
			_ToolTip = "Pattern: Bridge - Separate the API to an object, to allow for multiple implementations under it.";

			// _title and _what name the pattern, and _phrase gives the one-sentence intent used
			// alongside the longer _why text.
			_title = "Bridge";
			_what = "Bridge - Single API, multiple implementations.";
			_phrase = "Separate the API from the implementation of an object, so either can vary independantly.";
			// _why is joined from literals at compile time. Each \n\n pair starts a new paragraph,
			// so the a) and b) items and the GUI example each stand as a separate paragraph.
			_why = "A generic interface can be used that handles multiple implementations. " +
					"The interface can be thought of as a very light-weight class on top of a heavy-weight class " +
					"that contains the implementation.\n\n" +
					"With this pattern the implementation could be swappable DLLs so that the implementation " +
					"could vary real-time while the program is running, not hard coded into the program.\n\n" +
					"a) Client classes use the generic interface.\n\n" +
					"b) New implementations can be added later without affecting the client code. " +
					"Not even a recompile of the client objects that use the generic interface is needed.\n\n" +
					"To allow a GUI to switch between two very different 'looks', the application's interface to the widgets needs to remain the same while the widgets for each 'look' " +
					"may be completely different classes.  " +
					"A switchable and different implementation for each 'look' is needed.";

			// This reads the strongly typed project resource, so a Bridge entry must exist in
			// Resources or this line will not compile.
			_Picture = Resources.Bridge;

			// Both builders must run before the step total below, because each one sets its own
			// page counter to zero before adding pages.
			MakeExplainPages();
			MakeWatchPages();

			// Both counters are read here, after they have been set by the two builder calls, so
			// this line has to stay after those calls.
			_NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
		}

		/// <summary>
		/// Lays out seven explain pages in teaching order: the implementation interface, the file
		/// implementation, the memory implementation, the BridgeAPI abstraction, the
		/// RefinedBridgeAPI subclass, a summary, and a test program. Each code page pairs short
		/// snippets, passed one line per AddCodeCpp or AddCodeCSharp call, with full listings
		/// passed in a single AddSrcCpp and a single AddSrcCSharp call.
		/// </summary>
		private void MakeExplainPages()
		{
			// The counter is set to zero here instead of relying on whatever value it held before.
			_iNumExplainSteps = 0;
			// Every page below follows the same bracket: CreateExplainPage, then the content
			// calls, then DoneExplainPage. The calls made between those two are that page's
			// content.
			CreateExplainPage();
			AddInterface("Iimplemention");

			// S is reused throughout this method. It first holds the page description and is then
			// reassigned for each listing, so each AddDescr1 or AddSrc call has to come before S
			// is overwritten.
			string S = "We first define the base class (interface for C#) that all implementations " +
					"will support.  This is normally hidden to everyone outside of the Bridge classes.\n\n" +
					"We name this as 'Iimplemention' because it is the implementation interface that will " +
					"be used for all implementations.\n";
			AddDescr1(S);

			// The snippet ends with '...' and shows only the opening of the declaration; the
			// complete class appears in the listing built below.
			AddCodeCpp("class Iimplemention");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("  Iimplemention(void);");
			AddCodeCpp("  ~Iimplemention(void);");
			AddCodeCpp("...");

			AddCodeCSharp("public interface Iimplemention");
			AddCodeCSharp("{");
			AddCodeCSharp(" ...");
			AddCodeCSharp("}");

			// S2 is the header comment block for the class on this page. It is inserted into the
			// .h section and the .cpp section of the C++ listing and into the C# listing, and each
			// later page reassigns it for its own class.
			string S2 = "// Pattern: Bridge\n" +
						"// Object: Iimplemention\n" +
						"// Purpose: Interface with low-level calls that are called\n" +
						"//    from the Bridge interface class\n" +
						"// Relationships: Base, so none.\n" +
						"// Methods:\n" +
						"//     open - Open a created container\n" +
						"//     write - Write data into container\n" +
						"//     close - Close a container\n";

			// The C++ listing joins a header file and its source file in one string. A '// File:'
			// line names each part, and a rule of '=' signs separates them.
			S = "\n";
			S += "#pragma once\n";
			S += "// File: Iimplemention.h\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "class Iimplemention\n";
			S += "{\n";
			S += "public:\n";
			S += "	Iimplemention(void);\n";
			S += "	~Iimplemention(void);\n";
			S += "\n";
			S += "	// Open a created container\n";
			// In the sample, open is pure virtual and is documented to return a unique ID, or a
			// negative value on error; the concrete classes on later pages return 0 or -1.
			S += "	virtual long open(const char *name) = 0;	// Returns unique ID, negative for error\n";
			S += "\n";
			S += "	// Write data into container\n";
			S += "	virtual void write(char *str) = 0;\n";
			S += "\n";
			S += "	// Close a container\n";
			S += "	virtual void close(void) = 0;\n";
			S += "\n";
			S += "};\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";
			S += "#include <stdio.h>\n";
			S += "#include \"Iimplemention.h\"\n";
			S += "\n";
			S += "// File: Iimplemention.cpp\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "Iimplemention::Iimplemention(void)\n";
			S += "{\n";
			// The doubled backslash leaves a literal \n escape in the generated text, so the
			// displayed printf shows the escape sequence rather than an actual line break.
			S += "	printf(\"Iimplementation constructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "Iimplemention::~Iimplemention(void)\n";
			S += "{\n";
			S += "	printf(\"Iimplementation destructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			// The C++ listing is complete at this point; S is then restarted for the C# listing of
			// the same interface.
			AddSrcCpp(S);

			// The C# version declares open as returning int where the C++ one returns long. It has
			// no constructor or destructor because a C# interface carries only member signatures.
			S = "\n";
			S += "using System;\n";
			S += "\n";
			S += "// File: Iimplemention.cs\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "	public interface Iimplemention\n";
			S += "	{\n";
			S += "		// Open a created container\n";
			S += "		// Returns negative for error\n";
			S += "		int open(string name);\n";
			S += "\n";
			S += "		// Write data into container\n";
			S += "		void write(string str);\n";
			S += "\n";
			S += "		// Close a container\n";
			S += "		void close();\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCSharp(S);
			DoneExplainPage();

			// Second page: the file-backed implementation of the interface.
			CreateExplainPage();
			AddClass("implementFile");

			S = "We now create two different implementations.  " +
					"One will be used to write to a file 'implementFile', " +
					"and the other will write to memory 'implementMemory'.\n\n" +
					"The first implementation that uses the 'Iimplemention' interface is the one that writes " +
					"to a file.\n\n" +
					"We follow the Iimplemention interface and add in simple functionality to write to a file.\n";
			AddDescr1(S);

			S2 = "// Pattern: Bridge\n" +
					"// Object: implementFile\n" +
					"// Purpose: Implementation class with low-level calls that are called\n" +
					"//    from the Bridge interface class\n" +
					"// Relationships: Uses Iimplemention as the interface.\n" +
					"// Methods:\n" +
					"//     open - Open a created container\n" +
					"//     write - Write data into container\n" +
					"//     close - Close a container\n";

			// The C++ file class keeps a single FILE pointer, sw. open replaces it, write returns
			// early while it is NULL, and close closes it and resets it to NULL, so a second close
			// call does nothing.
			S = "\n";
			S += "#pragma once\n";
			S += "#include \"Iimplemention.h\"\n";
			S += "\n";
			S += "// File: implementFile.h\n";
			S += S2;
			S += "\n";
			S += "// File implementation\n";
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "class implementFile : public Iimplemention\n";
			S += "{\n";
			S += "public:\n";
			S += "	implementFile(void);\n";
			S += "	~implementFile(void);\n";
			S += "\n";
			S += "	// Open a created container\n";
			S += "	long open(const char *name);\n";
			S += "\n";
			S += "	// Write data into container\n";
			S += "	void write(char *str);\n";
			S += "\n";
			S += "	// Close a container\n";
			S += "	void close(void);\n";
			S += "\n";
			S += "private:\n";
			S += "	FILE *sw;\n";
			S += "};\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";
			S += "#include <stdio.h>\n";
			S += "#include <string.h>\n";
			S += "#include \"implementFile.h\"\n";
			S += "\n";
			S += "// File: implementFile.cpp\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "implementFile::implementFile(void)\n";
			S += "{\n";
			S += "	printf(\"implementFile constructor called\\n\");\n";
			S += "	sw = NULL;\n";
			S += "}\n";
			S += "\n";
			S += "implementFile::~implementFile(void)\n";
			S += "{\n";
			S += "	printf(\"implementFile destructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "// Open a created container\n";
			S += "long implementFile::open(const char *name)	// Returns unique ID, negative for error\n";
			S += "{\n";
			S += "	printf(\"implementFile open called\\n\");\n";
			S += "\n";
			S += "	// NOTE: Only support 1 stream for now\n";
			S += "\n";
			// The sample opens in 'wb' mode, so an existing file with that name is truncated
			// before anything is written.
			S += "	sw = fopen(name,\"wb\");\n";
			S += "	if (sw == NULL)\n";
			S += "		return -1;\n";
			S += "	else\n";
			S += "		return 0;\n";
			S += "}\n";
			S += "\n";
			S += "// Write data into container\n";
			S += "void implementFile::write(char *str)\n";
			S += "{\n";
			S += "	printf(\"implementFile write called\\n\");\n";
			S += "\n";
			S += "	// Write to a file\n";
			S += "	if (sw == NULL)\n";
			S += "		return;\n";
			// fwrite is given strlen(str) bytes, so the terminating NUL is not written; "Test
			// string" puts 11 bytes in the file.
			S += "	fwrite(str,1,strlen(str),sw);\n";
			S += "}\n";
			S += "\n";
			S += "// Close a container\n";
			S += "void implementFile::close(void)\n";
			S += "{\n";
			S += "	printf(\"implementFile close called\\n\");\n";
			S += "	// Close a file\n";
			S += "	if (sw != NULL)\n";
			S += "	{\n";
			S += "		fclose(sw);\n";
			S += "		sw = NULL;\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";

			AddSrcCpp(S);

			// The C# version mirrors the C++ one, with a StreamWriter field in place of the FILE
			// pointer. Each method first writes a trace line to the console, and those lines are
			// what the results page reproduces.
			S = "\n";
			S += "using System;\n";
			S += "using System.IO;\n";
			S += "\n";
			S += "// File: implementFile.cs\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "	public class implementFile : Iimplemention\n";
			S += "	{\n";
			S += "		public implementFile()\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"implementFile constructor called\");\n";
			S += "			sw = null;\n";
			S += "		}\n";
			S += "\n";
			S += "		// Open a created container\n";
			S += "		public int open(string name)\n";
			S += "		{\n";
			S += "			string str;\n";
			S += "			str = \"implementFile.open called with '\" + name + \"'\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			 \n";
			S += "			// NOTE: Only support 1 stream for now\n";
			S += "			sw = new StreamWriter(name);\n";
			S += "			if (sw == null)\n";
			S += "				return -1;\n";
			S += "			else\n";
			S += "				return 0;\n";
			S += "		}	// Returns negative for error\n";
			S += "\n";
			S += "		// Write data into container\n";
			S += "		public void write(string str)\n";
			S += "		{\n";
			S += "			string strDisplay;\n";
			S += "			strDisplay = \"implementFile.write called, to write '\" + str + \"'\";\n";
			S += "			Console.WriteLine(strDisplay);\n";
			S += "			if (sw == null)\n";
			S += "				return;\n";
			S += "			sw.Write(str);\n";
			S += "		}\n";
			S += "\n";
			S += "		// Close a container\n";
			S += "		public void close()\n";
			S += "		{\n";
			S += "			string str = \"implementFile.close called\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			if (sw != null)\n";
			S += "			{\n";
			S += "				sw.Close();\n";
			S += "				sw = null;\n";
			S += "			}\n";
			S += "		}\n";
			S += "\n";
			S += "		private StreamWriter sw;\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCSharp(S);
			DoneExplainPage();

			// Third page: the alternate implementation that keeps its data in memory.
			CreateExplainPage();
			AddClass("implementMemory");

			S = "We now create our alternate implementation.  " +
					"This one is named 'implementMemory' and also supports the Iimplemention interface.\n\n" +
					"This alternate implementation saves the data away to memory instead of to an external file.\n";
			AddDescr1(S);

			S2 = "// Pattern: Bridge\n" +
						"// Object: implementMemory\n" +
						"// Purpose: Implementation class with low-level calls that are called\n" +
						"//    from the Abstraction class\n" +
						"// Relationships: Uses the Iimplemention interface.\n" +
						"// Methods:\n" +
						"//     open - Open a created container\n" +
						"//     write - Write data into container\n" +
						"//     close - Close a container\n";
			// The C++ header declares a private MemRec record that chains to the next record
			// through its next pointer, a list head mLinkedList, and a find helper that looks
			// records up by id.
			S = "\n";
			S += "#pragma once\n";
			S += "#include \"Iimplemention.h\"\n";
			S += "\n";
			S += "// File: implementMemory.h\n";
			S += S2;
			S += "\n";
			S += "// Memory implementation\n";
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "class implementMemory : public Iimplemention\n";
			S += "{\n";
			S += "public:\n";
			S += "	implementMemory(void);\n";
			S += "	~implementMemory(void);\n";
			S += "\n";
			S += "	// Open a created container\n";
			S += "	long open(const char *name);\n";
			S += "\n";
			S += "	// Write data into container\n";
			S += "	void write(char *str);\n";
			S += "\n";
			S += "	// Close a container\n";
			S += "	void close(void);\n";
			S += "\n";
			S += "private:\n";
			S += "\n";
			S += "	typedef struct MemRec {\n";
			S += "		char	name[100];\n";
			S += "		void	*pBuf;\n";
			S += "		long	iBufSize, iBufWritten, iReadOffset;\n";
			S += "		long	id;\n";
			S += "		MemRec	*next;\n";
			S += "	} MemRec;\n";
			S += "\n";
			S += "	MemRec		*mLinkedList;\n";
			S += "\n";
			S += "	MemRec *find(long id);\n";
			S += "};\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";
			S += "#include <stdio.h>\n";
			S += "#include <stdlib.h>\n";
			S += "#include <memory.h>\n";
			S += "#include <string.h>\n";
			S += "\n";
			S += "#include \"implementMemory.h\"\n";
			S += "\n";
			S += "// File: implementMemory.cpp\n";
			S += S2;
			S += "\n";
			S += "// Memory implementation\n";
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "implementMemory::implementMemory(void)\n";
			S += "{\n";
			S += "	printf(\"implementMemory constructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "implementMemory::~implementMemory(void)\n";
			S += "{\n";
			S += "	printf(\"implementMemory destructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "// Open a created container\n";
			S += "long implementMemory::open(const char *name)\n";
			S += "{\n";
			S += "	// Here we would open a memory based record or file\n";
			S += "	return -1;\n";
			S += "}\n";
			S += "\n";
			S += "// Write data into container\n";
			S += "void implementMemory::write(char *str)\n";
			S += "{\n";
			S += "	// Write to a memory based file\n";
			S += "}\n";
			S += "\n";
			S += "// Close a container\n";
			S += "void implementMemory::close(void)\n";
			S += "{\n";
			S += "	// close a memory based file\n";
			S += "}\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCpp(S);

			// The C# memory class keeps everything written in memString. The constructor and open
			// both clear it, each write appends the text plus a newline, and close leaves the text
			// in place; writing "a" then "b" leaves "a\nb\n".
			S = "\n";
			S += "using System;\n";
			S += "\n";
			S += "// File: implementMemory.cs\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "	public class implementMemory : Iimplemention\n";
			S += "	{\n";
			S += "		public implementMemory()\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"implementMemory constructor called\");\n";
			S += "			memString = \"\";\n";
			S += "		}\n";
			S += "\n";
			S += "		// Open a created container\n";
			S += "		public int open(string name)\n";
			S += "		{\n";
			S += "			string str;\n";
			S += "			str = \"implementMemory.open called with '\" + name + \"'\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			// NOTE: we would open our memory data storage here\n";
			S += "			memString = \"\";\n";
			S += "			return 0;\n";
			S += "		}\n";
			S += "\n";
			S += "		// Write data into container\n";
			S += "		public void write(string str)\n";
			S += "		{\n";
			S += "			string strDisplay;\n";
			S += "			strDisplay = \"implementMemory.write called, to write '\" + str + \"'\";\n";
			S += "			Console.WriteLine(strDisplay);\n";
			S += "			// NOTE: we would write to our our memory data storage here\n";
			S += "			memString = memString + str + \"\\n\";\n";
			S += "		}\n";
			S += "\n";
			S += "		// Close a container\n";
			S += "		public void close()\n";
			S += "		{\n";
			S += "			string str;\n";
			S += "			str = \"implementMemory.close called\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			// NOTE: we would close our memory data storage here\n";
			S += "		}\n";
			S += "\n";
			S += "		private string memString;\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCSharp(S);
			DoneExplainPage();

			// Fourth page: the BridgeAPI abstraction that client code calls.
			CreateExplainPage();
			AddClass("BridgeAPI");

			S = "We can now define the Bridge class, that the user sees and that uses the " +
					"implementations that we have just defined.\n\n" +
					"This interface is a base class and is named 'BridgeAPI'.  " +
					"It handles as many implementations that we want to place under it.\n\n" +
					"This is also the set of interfaces that a user program would see to use this bridge.\n";
			AddDescr1(S);

			// The snippets stop at setImplementor, because choosing the implementation is the call
			// that distinguishes this class from the implementations.
			AddCodeCpp("class BridgeAPI");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("  BridgeAPI(void);");
			AddCodeCpp("  ~BridgeAPI(void);");
			AddCodeCpp("   ");
			AddCodeCpp("   void setImplementor(eImplementation which);");

			AddCodeCSharp("public class BridgeAPI");
			AddCodeCSharp("{");
			AddCodeCSharp("   public BridgeAPI() ...");
			AddCodeCSharp("   ");
			AddCodeCSharp("   public void setImplementor(eImplementation which)");

			S2 = "// Pattern: Bridge\n" +
						"// Object: BridgeAPI\n" +
						"// Purpose: Base class with the user calls that are going to \n" +
						"//    be implemented in an implementation class\n" +
						"// Relationships: Base, so none.  Returns the selected implementation \n" +
						"//   as type 'Iimplemention'.\n" +
						"// Methods:\n" +
						"//     setImplementor - Select the implementation wanted, passes in\n" +
						"//     open - Open a created container\n" +
						"//     write - Write data into container\n" +
						"//     close - Close a container\n";

			// The BridgeAPI listing also defines the eImplementation enum, with eImp_Memory first
			// and eImp_File second. setImplementor switches on this enum to pick which
			// implementation to create.
			S = "\n";
			S += "#pragma once\n";
			S += "#include \"Iimplemention.h\"\n";
			S += "\n";
			S += "// File: BridgeAPI.h\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "// List of possible implementations to choose from\n";
			S += "enum eImplementation\n";
			S += "{\n";
			S += "	eImp_Memory,\n";
			S += "	eImp_File\n";
			S += "};\n";
			S += "\n";
			S += "class BridgeAPI\n";
			S += "{\n";
			S += "public:\n";
			S += "	BridgeAPI(void);\n";
			S += "	~BridgeAPI(void);\n";
			S += "\n";
			S += "	void setImplementor(eImplementation which);\n";
			S += "\n";
			S += "	// Open a created container\n";
			S += "	virtual int open(char *name);	// Returns unique ID, negative for error\n";
			S += "\n";
			S += "	// Write data into container\n";
			S += "	virtual void write(char *str);\n";
			S += "\n";
			S += "	// Close a container\n";
			S += "	virtual void close(void);\n";
			S += "\n";
			S += "protected:\n";
			S += "	Iimplemention	*imp;\n";
			S += "};\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";
			S += "#include <stdio.h>\n";
			S += "#include \"Iimplemention.h\"\n";
			S += "#include \"implementFile.h\"\n";
			S += "#include \"implementMemory.h\"\n";
			S += "#include \"BridgeAPI.h\"\n";
			S += "\n";
			S += "// File: BridgeAPI.cpp\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "BridgeAPI::BridgeAPI(void)\n";
			S += "{\n";
			S += "	printf(\"BridgeAPI constructor called\\n\");\n";
			S += "	imp = 0;\n";
			S += "}\n";
			S += "\n";
			S += "BridgeAPI::~BridgeAPI(void)\n";
			S += "{\n";
			S += "	printf(\"BridgeAPI destructor called\\n\");\n";
			// In the C++ sample, BridgeAPI owns imp, and its destructor deletes imp only when it
			// is non-zero.
			S += "	if (imp != 0)\n";
			S += "		delete imp;\n";
			S += "}\n";
			S += "\n";
			S += "void BridgeAPI::setImplementor(eImplementation which)\n";
			S += "{\n";
			S += "	printf(\"BridgeAPI setImplementor called\\n\");\n";
			// The switch maps each enum value to a newly created implementation and sets imp to
			// NULL for any other value. With imp null, open returns -1 and write and close do
			// nothing.
			S += "	switch (which)\n";
			S += "	{\n";
			S += "	case eImp_Memory:\n";
			S += "		imp = new implementMemory();\n";
			S += "		break;\n";
			S += "	case eImp_File:\n";
			S += "		imp = new implementFile();\n";
			S += "		break;\n";
			S += "	default:\n";
			S += "		imp = NULL;\n";
			S += "		break;\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// Open a created container\n";
			S += "// Returns unique ID, negative for error\n";
			S += "int BridgeAPI::open(char *name)\n";
			S += "{\n";
			// ret starts at -1, so a call made before setImplementor, or after an unmatched value,
			// reports an error instead of going through a null pointer.
			S += "	int	ret = -1;\n";
			S += "\n";
			S += "	printf(\"BridgeAPI open called\\n\");\n";
			S += "	if (imp != 0)\n";
			S += "		ret = imp->open(name);\n";
			S += "	return ret;\n";
			S += "}\n";
			S += "\n";
			S += "// Write data into container\n";
			S += "void BridgeAPI::write(char *str)\n";
			S += "{\n";
			S += "	printf(\"BridgeAPI write called\\n\");\n";
			S += "	if (imp != 0)\n";
			S += "		imp->write(str);\n";
			S += "}\n";
			S += "\n";
			S += "// Close a container\n";
			S += "void BridgeAPI::close(void)\n";
			S += "{\n";
			S += "	printf(\"BridgeAPI close called\\n\");\n";
			S += "	if (imp != 0)\n";
			S += "		imp->close();\n";
			S += "}\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCpp(S);

			// In the C# BridgeAPI, open, write and close are virtual, so a subclass can replace
			// one of them and inherit the rest. imp is protected, so such a subclass can call the
			// implementation directly.
			S = "\n";
			S += "using System;\n";
			S += "\n";
			S += "// File: BridgeAPI.cs\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "	// List of possible implementations to choose from\n";
			S += "	public enum eImplementation\n";
			S += "	{\n";
			S += "		eImp_Memory,\n";
			S += "		eImp_File\n";
			S += "	}\n";
			S += "\n";
			S += "	// description for BridgeAPI.\n";
			S += "	public class BridgeAPI\n";
			S += "	{\n";
			S += "		public BridgeAPI()\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"BridgeAPI constructor called\");\n";
			S += "			imp = null;\n";
			S += "		}\n";
			S += "\n";
			S += "		public void setImplementor(eImplementation which)\n";
			S += "		{\n";
			S += "			string str;\n";
			// The trace uses which.ToString(), so the enum member name appears in the output, as
			// in 'eImp_File' on the results page.
			S += "			str = \"BridgeAPI.setImplementor called with '\" + which.ToString() + \"'\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			switch (which)\n";
			S += "			{\n";
			S += "				case eImplementation.eImp_Memory:\n";
			S += "					imp = new implementMemory();\n";
			S += "					break;\n";
			S += "				case eImplementation.eImp_File:\n";
			S += "					imp = new implementFile();\n";
			S += "					break;\n";
			S += "				default:\n";
			S += "					imp = null;\n";
			S += "					break;\n";
			S += "			}\n";
			S += "		}\n";
			S += "\n";
			S += "		// Open a created container\n";
			S += "		public virtual int open(string name)\n";
			S += "		{\n";
			S += "			int	ret = -1;\n";
			S += "			Console.WriteLine(\"BridgeAPI.open called\");\n";
			S += "			if (imp != null)\n";
			S += "				ret = imp.open(name);\n";
			S += "			return ret;\n";
			S += "		}\n";
			S += "\n";
			S += "		// Write data into container\n";
			S += "		public virtual void write(string str)\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"BridgeAPI.write called\");\n";
			S += "			if (imp != null)\n";
			S += "				imp.write(str);\n";
			S += "		}\n";
			S += "\n";
			S += "		// Close a container\n";
			S += "		public virtual void close()\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"BridgeAPI.close called\");\n";
			S += "			if (imp != null)\n";
			S += "				imp.close();\n";
			S += "		}\n";
			S += "\n";
			S += "		protected Iimplemention	imp;\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCSharp(S);
			DoneExplainPage();

			// Fifth page: a refined abstraction that changes one operation and inherits the
			// others.
			CreateExplainPage();
			AddSubClass("RefinedBridgeAPI", "", "BridgeAPI");

			S = "We now create a class 'RefinedBridgeAPI' derived from the base class 'BridgeAPI'.\n\n" +
					"We will override one method and make a minor modification to the name of the data being saved.\n";
			AddDescr1(S);


			AddCodeCpp("class RefinedBridgeAPI : public BridgeAPI");
			AddCodeCpp("{");
			AddCodeCpp("...");
			AddCodeCpp("   // Overrides the method in BridgeAPI");
			AddCodeCpp("   virtual int open(char *name);");

			AddCodeCSharp("   public override int open(string name) ...");

			S2 = "// Pattern: Bridge\n" +
						"// Object: RefinedBridgeAPI\n" +
						"// Purpose: An abstraction, could be one of many, that uses\n" +
						"//    a selected implementation.\n" +
						"// Relationships: Derived from the 'BridgeAPI' base class.\n" +
						"// Methods:\n" +
						"//     open - open the data area\n";

			// The C++ override copies "alt_" into a 100-char buffer, appends name, and calls
			// imp->open directly rather than going through BridgeAPI::open.
			S = "\n";
			S += "#pragma once\n";
			S += "#include \"BridgeAPI.h\"\n";
			S += "\n";
			S += "// File: RefinedBridgeAPI.h\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "class RefinedBridgeAPI : public BridgeAPI\n";
			S += "{\n";
			S += "public:\n";
			S += "	RefinedBridgeAPI(void);\n";
			S += "	~RefinedBridgeAPI(void);\n";
			S += "\n";
			S += "	// Open a created container\n";
			S += "	virtual int open(char *name);\n";
			S += "};\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";
			S += "#include <stdio.h>\n";
			S += "#include <string.h>\n";
			S += "#include \"RefinedBridgeAPI.h\"\n";
			S += "\n";
			S += "// File: RefinedBridgeAPI.cpp\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "\n";
			S += "RefinedBridgeAPI::RefinedBridgeAPI(void)\n";
			S += "{\n";
			S += "	printf(\"RefinedBridgeAPI constructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "RefinedBridgeAPI::~RefinedBridgeAPI(void)\n";
			S += "{\n";
			S += "	printf(\"RefinedBridgeAPI destructor called\\n\");\n";
			S += "}\n";
			S += "\n";
			S += "// Overrides the class in BridgeAPI\n";
			S += "// \n";
			S += "// Open a created container\n";
			S += "int RefinedBridgeAPI::open(char *name)\n";
			S += "{\n";
			S += "	int ret = -1;\n";
			S += "	printf(\"RefinedBridgeAPI open called\\n\");\n";
			S += "	char altName[100];\n";
			S += "	strcpy(altName,\"alt_\");\n";
			S += "	strcat(altName,name);\n";
			S += "	if (imp != NULL)\n";
			S += "		ret = imp->open(altName);\n";
			S += "	return ret;\n";
			S += "}\n";
			S += "\n";
			S += "} // namespace Patterns\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCpp(S);

			// The C# override prepends "alt_" to the name, so open("TestWrite.txt") opens
			// "alt_TestWrite.txt". Because it calls imp directly, BridgeAPI's own open trace is
			// never printed on this path.
			S = "\n";
			S += "using System;\n";
			S += "\n";
			S += "// File: RefinedBridgeAPI.cs\n";
			S += S2;
			S += "\n";
			S += "namespace Patterns\n";
			S += "{\n";
			S += "	public class RefinedBridgeAPI : BridgeAPI\n";
			S += "	{\n";
			S += "		public RefinedBridgeAPI()\n";
			S += "		{\n";
			S += "			Console.WriteLine(\"RefinedBridgeAPI constructor called\");\n";
			S += "		}\n";
			S += "\n";
			S += "		// Overrides the class in abstraction\n";
			S += "\n";
			S += "		// Open a created container\n";
			S += "		public override int open(string name)\n";
			S += "		{\n";
			S += "			int ret = -1;\n";
			S += "			string str;\n";
			S += "			str = \"RefinedBridgeAPI.open called with '\" + name + \"'\";\n";
			S += "			Console.WriteLine(str);\n";
			S += "			string altName = \"alt_\" + name;\n";
			S += "			if (imp != null)\n";
			// write and close are not overridden, so on a RefinedBridgeAPI they run BridgeAPI's
			// versions unchanged, with the original trace lines.
			S += "				ret = imp.open(altName);\n";
			S += "			return ret;\n";
			S += "		}\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			S += "\n";

			AddSrcCSharp(S);
			DoneExplainPage();

			// Sixth page: a summary with description text only and no code.
			CreateExplainPage();

			S = "So, the 'bridge' is just taking a normal class and seperating the interface from the implementation.\n\n" +
					"This allows for different implmentations without changing the " +
					"application that uses this class, since " +
					"the APIs are defined in an abstracted class.\n\n" +
					"We could also change the interface, extending it, without affecting the different implementations. " +
					"We could add an API call that did what 2 implementation calls do.\n\n" +
					"Bridge - Single API, multiple implementations\n";
			AddDescr1(S);

			DoneExplainPage();
			// Seventh page: a small test program that exercises the classes from the earlier
			// pages.
			CreateExplainPage();

			S = "* Now we create a small test fragment so we can walk through the " +
					"pattern to see how it works.\n" +
					"\n";
			AddDescr1(S);

			AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
			AddCodeCpp("{");
			AddCodeCpp("...");
			AddCodeCpp("}");

			AddCodeCSharp("...");
			AddCodeCSharp("static void Main(string[] args)");
			AddCodeCSharp("{");
			AddCodeCSharp("...");
			AddCodeCSharp("}");

			// The C++ test program creates a RefinedBridgeAPI, selects eImp_File, then calls open,
			// write and close in that order, and stores open's result in iErr.
			S = "\n";
			S += "#include <stdio.h>\n";
			S += "#include <tchar.h>\n";
			S += "\n";
			S += "#include \"RefinedBridgeAPI.h\"\n";
			S += "\n";
			S += "using namespace Patterns;\n";
			S += " \n";
			S += "int _tmain(int argc, _TCHAR* argv[])\n";
			S += "{\n";
			S += "	int iErr;\n";
			S += "	RefinedBridgeAPI *oInterface;\n";
			S += "\n";
			S += "	// Use our interface variation\n";
			S += "	oInterface = new RefinedBridgeAPI();\n";
			S += "\n";
			S += "	// Select which implementation that we want to use\n";
			// Selecting the implementation must come before open; otherwise imp is still 0 and
			// open returns -1.
			S += "	oInterface->setImplementor(eImp_File);\n";
			S += "\n";
			S += "	// Open the output\n";
			S += "	iErr = oInterface->open(\"TestWrite.txt\");\n";
			S += "\n";
			S += "	// Send data to the output\n";
			S += "	oInterface->write(\"Test string\");\n";
			S += "\n";
			S += "	// Close the output\n";
			S += "	oInterface->close();\n";
			S += "\n";
			S += "	// Wait for user to signal they are done\n";
			S += "	printf(\"\\nPress an key to quit...\");\n";
			S += "	getchar();\n";
			S += "	return 0;\n";
			S += "}\n";
			S += " \n";

			AddSrcCpp(S);

			// The C# Main keeps the same call order. The results page at the end lists the console
			// lines this run produces.
			S = "\n";
			S += "using System;\n";
			S += "using System.Collections.Generic;\n";
			S += "using System.Linq;\n";
			S += "using System.Text;\n";
			S += "\n";
			S += "using Patterns;\n";
			S += "\n";
			S += "namespace App_Bridge\n";
			S += "{\n";
			S += "	class Program\n";
			S += "	{\n";
			S += "		static void Main(string[] args)\n";
			S += "		{\n";
			S += "			int iErr;\n";
			S += "			RefinedBridgeAPI oInterface;\n";
			S += "\n";
			S += "			// Use our interface variation\n";
			S += "			oInterface = new RefinedBridgeAPI();\n";
			S += "\n";
			S += "			// Select which implementation that we want to use\n";
			S += "			oInterface.setImplementor(eImplementation.eImp_File);\n";
			S += "\n";
			S += "			// Open the output\n";
			S += "			iErr = oInterface.open(\"TestWrite.txt\");\n";
			S += "\n";
			S += "			// Send data to the output\n";
			S += "			oInterface.write(\"Test string\");\n";
			S += "\n";
			S += "			// Close the output\n";
			S += "			oInterface.close();\n";
			S += "\n";
			S += "			 \n";
			S += "			// Wait for user to signal they are done\n";
			S += "			Console.Write(\"\\nPress an key to quit... \");\n";
			S += "			Console.ReadKey();\n";
			S += "		}\n";
			S += "	}\n";
			S += "}\n";
			S += "\n";
			S += "// ==========================================\n";
			AddSrcCSharp(S);
			
			DoneExplainPage();
		}

		/// <summary>
		/// Adds four work pages that step through the sample Main: constructing the
		/// RefinedBridgeAPI, selecting the file implementation, issuing open, write and close, and
		/// showing the expected console output. Only C# snippets and descriptions are added here,
		/// with no C++ counterparts and no full listings.
		/// </summary>
		private void MakeWatchPages()
		{
			// The watch counter is set to zero before the first work page is created, as the
			// explain counter was in MakeExplainPages.
			_iNumWatchSteps = 0;
			// Work pages use the same bracket as explain pages: CreateWorkPage, then the content
			// calls, then DoneWorkPage.
			CreateWorkPage();
			string S = "WATCHING IT WORK - Checking the result.\n\n" +
							"First we define an interface, using the base class.\n\n" +
							"In this case we define the 'RefinedBridgeAPI' object as our interface.";
			AddDescr1(S);

			AddCodeCSharp("RefinedBridgeAPI oInterface;");
			AddCodeCSharp(" ");
			AddCodeCSharp("// Use our interface variation");
			AddCodeCSharp("oInterface = new RefinedBridgeAPI();");

			DoneWorkPage();
			CreateWorkPage();
			
			S = "WATCHING IT WORK - step 2\n\n" +
						"Now, we assign the implementation to that abstraction.\n\n" +
						"We could select any of the available 'eImplementation' selections, " +
						"in this example we select the 'eImp_File' inplementation.";
			AddDescr1(S);

			// Step 2 repeats the construction lines from step 1, so the new setImplementor call
			// appears in context.
			AddCodeCSharp("// Use our interface variation");
			AddCodeCSharp("oInterface = new RefinedBridgeAPI();");
			AddCodeCSharp(" ");
			AddCodeCSharp("// Select which implementation that we want to use");
			AddCodeCSharp("oInterface.setImplementor(eImplementation.eImp_File);");

			DoneWorkPage();
			CreateWorkPage();
			
			S = "WATCHING IT WORK - step 3\n\n" +
						"We can now issue calls, not knowing or caring which implementation is being used underneath.";
			AddDescr1(S);

			// Step 3 shows the three container calls, which are identical whichever implementation
			// was selected in step 2.
			AddCodeCSharp("// Open the output");
			AddCodeCSharp("iErr = oInterface.open(\"TestWrite.txt\");");
			AddCodeCSharp(" ");
			AddCodeCSharp("// Send data to the output");
			AddCodeCSharp("oInterface.write(\"Test string\");");
			AddCodeCSharp(" ");
			AddCodeCSharp("// Close the output");
			AddCodeCSharp("oInterface.close();");

			DoneWorkPage();
			CreateWorkPage();

			// BridgeAPI's constructor line comes before RefinedBridgeAPI's because a base
			// constructor runs first. setImplementor prints its trace before creating
			// implementFile. The open line shows the alt_ prefix added by the override, while
			// write and close trace through BridgeAPI. Any change to a trace text in the listings
			// has to be repeated here.
			S = "WATCHING IT WORK - results\n" +
					"\n" +
					"BridgeAPI constructor called\n" +
					"RefinedBridgeAPI constructor called\n" +
					"BridgeAPI.setImplementor called with 'eImp_File'\n" +
					"implementFile constructor called\n" +
					"RefinedBridgeAPI.open called with 'TestWrite.txt'\n" +
					"implementFile.open called with 'alt_TestWrite.txt'\n" +
					"BridgeAPI.write called\n" +
					"implementFile.write called, to write 'Test string'\n" +
					"BridgeAPI.close called\n" +
					"implementFile.close called\n" +
					"\n" +
					"Press an key to quit...\n" +
					"\n";
			AddDescr1(S);

			DoneWorkPage();
		}
	}
}
