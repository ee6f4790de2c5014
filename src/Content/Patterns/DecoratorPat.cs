/*
 * Builds the teaching content for the Decorator pattern. It sets a header, a tooltip, summary text
 * and a picture, then fills a series of explain pages and watch pages with prose, short C++ and C#
 * excerpts, and full sample source for both languages. The constructor sets the fixed text fields
 * first, then calls MakeExplainPages and MakeWatchPages, and only after that totals the step count
 * from the counters those two methods reset. Each page is opened by a Create call and closed by a
 * matching Done call, with Add calls filling it in between; all of these are inherited from
 * PatternBase. The sample programs exist here only as string data, and so does the console output
 * shown on the last page.
 */
using System;
using System.Windows.Controls;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Pattern content for Decorator. The underscore-prefixed fields and the page-building calls
    /// used here are not declared in this class, so they come from PatternBase; this class only
    /// fills them in.
    /// </summary>
    class DecoratorPat : PatternBase
    {
        /// <summary>
        /// The order matters here. The text fields and the picture are set first, the two page
        /// builders run next, and the step total is computed last from the counters the builders
        /// leave behind.
        /// </summary>
        public DecoratorPat()
            : base()
        {
            _Header = "Decorator";

            // The tooltip is the pattern name followed by the same sentence that is stored in
            // _phrase below, so a wording change has to be made in both places.
            _ToolTip = "Pattern: Decorator - Prefix an objects APIs with a new feature, without changing the existing class.";

            // _title repeats _Header. _what starts with the same name and adds the short motto,
            // and the summary explain page repeats that motto word for word at its end.
            _title  = "Decorator";
            _what   = "Decorator - Extend without modification.";
            _phrase = "Prefix an objects APIs with a new feature, without changing the existing class.";
            // _why is built one paragraph at a time, and each "\n\n" append puts a blank line
            // between two paragraphs.
            _why =    "A Decorator acts like flexible realtime subclassing of individual objects.";
            _why +=   "\n\n";
            // The + operators join three literals into one paragraph, so the text can span several
            // source lines without any line breaks inside it.
            _why +=   "Actually we are just placing a new class between the caller and the target class. " +
                      "We intercept all the calls, passing on the ones we are not interested in and adding our " +
                      "code to the ones that we care about.";
            _why += "\n\n";
            // These paragraphs describe the worked sample that the explain and watch pages then
            // show in code.
            _why += "Our example has an existing class for file storage and then reading back from the file.";
            _why += "\n\n";
            _why += "The 'decorator' we add intercepts the 'write' call and does a simple encryption of the data being written to the file.";
            _why += "\n\n";
            _why += "The 'decorator' then intercepts the 'read' call and does a simple decryption of the data being read from the file.";

            // The picture is read from the project's generated resources, so a resource named
            // Decorator must exist for this line to compile.
            _Picture = Properties.Resources.Decorator;

            MakeExplainPages();
            MakeWatchPages();

            // Each builder sets its counter to zero at its start, so this sum has to come after
            // both calls to pick up what they leave. The constant 2 is added on top of the two
            // counts.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }


        /// <summary>
        /// Builds eight explain pages in turn: the interface, the plain component, the decorator,
        /// the decorator's stored target, pass-through calls, prefix and postfix code, a summary
        /// with no code, and the test program. Two working strings are reused throughout. c holds
        /// the prose or the source being assembled. d holds the header comment block shared by
        /// every listing on one page.
        /// </summary>
        private void MakeExplainPages()
        {
            // The counter is reset here so that this builder starts from zero, whatever value it
            // held before.
            _iNumExplainSteps = 0;

            // Each page follows the same order. Create the page, name its type with AddInterface
            // or AddClass when it has one, add the prose with AddDescr1, add excerpts with
            // AddCodeCpp and AddCodeCSharp, add full listings with AddSrcCpp and AddSrcCSharp, and
            // close it with DoneExplainPage.
            CreateExplainPage();
            // AddInterface and AddClass take the name of the type a page introduces. Only the
            // first three pages make one of these calls; the later pages introduce no new type.
            AddInterface("Icomponent");

            // c is declared here and reused for every prose and source string in this method. Each
            // new block begins with a plain assignment, which discards the earlier text.
            string    c = "We start with an interface that both the undecorated class and the decorated class ";
            c += "will use.\n";
            c += "\n";
            c += "This interface defines all the functions used to talk to it and it's ";
            c += "derived classes.\n";
            // AddDescr1 receives the whole prose block at once, after all its lines have been
            // appended.
            AddDescr1(c);

            // The excerpt calls pass one source line each, so every page carries matching C++ and
            // C# excerpts of the same point. The "..." lines stand for elided parts.
            AddCodeCpp("class Icomponent");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("...");
            AddCodeCpp("  // Write data into file");
            AddCodeCpp("  virtual void writefile(FILE *id, void *pData, long iLength) = 0;");

            AddCodeCSharp("public interface Icomponent");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("  // Write data into file");
            AddCodeCSharp("  void writefile(Stream id, byte[] pData, int iLength) ...");

            // d is built once per page and spliced into more than one listing, so the same
            // descriptive header appears at the top of each file on that page. It is rebuilt from
            // scratch for the component and decorator pages.
            string d;
            d = "// Pattern: Decorator";
            d += "\n";
            d += "// Object: Icomponent";
            d += "\n";
            d += "// Purpose: Base class for all components, decorated or not";
            d += "\n";
            d += "// Relationships: Base, so none.";
            d += "\n";
            d += "// Methods:";
            d += "\n";
            d += "//    Sample methods used to show being decorated";
            d += "\n";
            d += "//     openfile - Open an existing file";
            d += "\n";
            d += "//     writefile - Write to a file";
            d += "\n";
            d += "//     closefile - Close a file";
            d += "\n";

            // Each listing line is appended and then followed by its own "\n", and each c += ""
            // pair produces an empty line. The listing also starts with a newline. The C++ text
            // holds the header and the implementation in one string, divided by rows of equals
            // signs.
            c = "\n";
            c += "#pragma once";c += "\n";
            c += "// File: Icomponent.h";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "class Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "public:";c += "\n";
            c += "	Icomponent(void);";c += "\n";
            c += "	~Icomponent(void);";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file";c += "\n";
            c += "	// Returns ID, null for error";c += "\n";
            // In the generated C++ interface all three file operations are pure virtual (= 0), so
            // component and decorator must each supply openfile, writefile and closefile.
            c += "	virtual FILE *openfile(const char *name) = 0;";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	virtual void writefile(FILE *id, void *pData, long iLength) = 0;";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	virtual void closefile(FILE *id) = 0;";c += "\n";
            c += "";c += "\n";
            c += "};";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            c += "";c += "\n";
            c += "#include <stdio.h>";c += "\n";
            c += "#include \"Icomponent.h\"";c += "\n";
            c += "";c += "\n";
            c += "// File: Icomponent.cpp";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "Icomponent::Icomponent(void)";c += "\n";
            c += "{";c += "\n";
            // The sample constructors and destructors only print a line, which is what makes
            // object creation visible in the console trace.
            c += "	printf(\"Icomponent constructor called\\n\");";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "Icomponent::~Icomponent(void)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"Icomponent destructor called\\n\");";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            // The second argument is 0 in every AddSrcCpp and AddSrcCSharp call in this file.
            AddSrcCpp(c, 0);

            // The C# interface listing has no constructor and no namespace. It declares the same
            // three members, using Stream where the C++ uses FILE pointers and byte[] where it
            // uses void pointers.
            c = "\n";
            c += "// File: Icomponent.cs";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "public interface Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file, Returns unique ID, negative for error";c += "\n";
            c += "	Stream openfile(string name);";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	void writefile(Stream id, byte[] pData, int iLength);";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	void closefile(Stream id);";c += "\n";
            c += "";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            // The C# listing is added separately from the C++ one. It has its own file-name line
            // and the same header block d.
            AddSrcCSharp(c, 0);

            DoneExplainPage();

            CreateExplainPage();
            // The component page reassigns c and d. Only the variables carry over from the
            // interface page; their contents do not.
            AddClass("component");

            c = "Using the interface 'Icomponent', we create the 'component' class which has ";
            c += "the implementation that we will be later decorating.\n";
            c += "\n";
            c += "This does a simple file read and write, without changing the data it sees.\n";
            // The prose stresses that component passes data through unchanged. The decorator page
            // relies on this as the baseline its transformed output is compared against.
            AddDescr1(c);

            AddCodeCpp("class component : public Icomponent");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   component(void);");
            AddCodeCpp("   ~component(void);");

            AddCodeCSharp("public class component : Icomponent");
            AddCodeCSharp("{");
            AddCodeCSharp("   public component() ...");

            // This header block is shared by component.h, component.cpp and the C# component
            // listing on this page.
            d = "// Pattern: Decorator";
            d += "\n";
            d += "// Object: component";
            d += "\n";
            d += "// Purpose: Implementation class for base class 'Icomponent'";
            d += "\n";
            d += "// Relationships: Derived from 'Icomponent'";
            d += "\n";
            d += "// Methods:";
            d += "\n";
            d += "//    Sample methods used to show being decorated";
            d += "\n";
            d += "//     openfile - Open an existing file";
            d += "\n";
            d += "//     writefile - Write to a file";
            d += "\n";
            d += "//     closefile - Close a file";
            d += "\n";

            // The component listing is the undecorated implementation. openfile opens the named
            // file for binary writing, writefile logs the length and the first four bytes and then
            // writes the data unchanged, and closefile closes the handle. Every method prints a
            // line first, and those lines make up the trace on the last watch page.
            c = "\n";
            c += "#pragma once";c += "\n";
            c += "#include \"Icomponent.h\"";c += "\n";
            c += "";c += "\n";
            c += "// File: component.h";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "class component : public Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "public:";c += "\n";
            c += "	component(void);";c += "\n";
            c += "	~component(void);";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file";c += "\n";
            c += "	// Returns unique ID, negative for error";c += "\n";
            c += "	FILE *openfile(const char *name);";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	void writefile(FILE *id, void *pData, long iLength);";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	void closefile(FILE *id);";c += "\n";
            c += "";c += "\n";
            c += "};";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            c += "";c += "\n";
            c += "#include <stdio.h>";c += "\n";
            c += "#include <string.h>";c += "\n";
            c += "#include <stdlib.h>";c += "\n";
            c += "";c += "\n";
            c += "// File: component.cpp";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "#include \"component.h\"";c += "\n";
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "component::component(void)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"component constructor called\\n\");";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "component::~component(void)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"component destructor called\\n\");";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Open a created file";c += "\n";
            c += "FILE *component::openfile(const char *name)";c += "\n";
            c += "{";c += "\n";
            c += "	FILE *fp;";c += "\n";
            c += "	char str[100];";c += "\n";
            c += "	strcpy(str,\"component openfile called with '\");";c += "\n";
            c += "	strcat(str,name);";c += "\n";
            c += "	strcat(str,\"'\\n\");";c += "\n";
            c += "	printf(str);";c += "\n";
            c += "	// Open for read and write";c += "\n";
            c += "	fp = fopen(name,\"wb\");";c += "\n";
            c += "	return fp;";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Write data into file";c += "\n";
            c += "void component::writefile(FILE *id, void *pData, long iLength)";c += "\n";
            c += "{";c += "\n";
            c += "	char str[100], sVal[10];";c += "\n";
            c += "	unsigned char *pChars = (unsigned char *)pData;";c += "\n";
            c += "	printf(\"component writefile called\\n\");";c += "\n";
            c += "	strcpy(str,\"length=\");";c += "\n";
            // The logged values are read from positions 0 to 3, so callers of this sample must
            // write at least four bytes. The test program writes six.
            c += "	_itoa(iLength,sVal,10); strcat(str,sVal); strcat(str,\"  \");";c += "\n";
            c += "	_itoa(pChars[0],sVal,10); strcat(str,sVal); strcat(str,\"  \");";c += "\n";
            c += "	_itoa(pChars[1],sVal,10); strcat(str,sVal); strcat(str,\"  \");";c += "\n";
            c += "	_itoa(pChars[2],sVal,10); strcat(str,sVal); strcat(str,\"  \");";c += "\n";
            c += "	_itoa(pChars[3],sVal,10); strcat(str,sVal); strcat(str,\"\\n\");";c += "\n";
            c += "	printf(str);";c += "\n";
            c += "	fwrite(pData,1,iLength,id);";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Close a file";c += "\n";
            c += "void component::closefile(FILE *id)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"component closefile called\\n\");";c += "\n";
            c += "	fclose((FILE *)id);";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            AddSrcCpp(c, 0);

            // The C# component listing starts straight after the leading newline with the header
            // block. Unlike the C++ listing, it has no file-name line.
            c = "\n";
            c += d;
            c += "";c += "\n";
            c += "";c += "\n";
            c += "public class component : Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "	public component()";c += "\n";
            c += "	{";c += "\n";
            c += "		Console.WriteLine(\"component constructor called\");";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file, Returns unique ID, negative for error";c += "\n";
            c += "	public Stream openfile(string name)";c += "\n";
            c += "	{";c += "\n";
            c += "		string str;";c += "\n";
            c += "		Stream	outputStream;";c += "\n";
            c += "		str = \"component.openfile, called with '\"";c += "\n";
            c += "			+ name + \"'\";";c += "\n";
            c += "		Console.WriteLine(str);";c += "\n";
            c += "		// Open for read and write";c += "\n";
            // File.OpenWrite opens an existing file for writing or creates a new one. The Stream
            // it returns is the handle the caller later passes into writefile and closefile.
            c += "		outputStream = File.OpenWrite(name);";c += "\n";
            c += "";c += "\n";
            c += "		return outputStream;";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	public void writefile(Stream id, byte[] pData, int iLength)";c += "\n";
            c += "	{";c += "\n";
            c += "		string str;";c += "\n";
            c += "		Console.WriteLine(\"component.writefile called\");";c += "\n";
            // This line joins the length and pData[0] to pData[3] with commas. It produces the
            // "length=6, 0, 1, 2, 3" line on the results page.
            c += "		str = \"length=\" + iLength.ToString() + \", \" + pData[0].ToString()";c += "\n";
            c += "			+ \", \" + pData[1].ToString() + \", \" + pData[2].ToString()";c += "\n";
            c += "			+ \", \" + pData[3].ToString();";c += "\n";
            c += "		Console.WriteLine(str);";c += "\n";
            c += "		id.Write(pData,0,iLength);";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	public void closefile(Stream id)";c += "\n";
            c += "	{";c += "\n";
            c += "		Console.WriteLine(\"component.closefile called\");";c += "\n";
            c += "		id.Close();";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            // Each language's listing is added once per page.
            AddSrcCSharp(c, 0);

            DoneExplainPage();

            CreateExplainPage();
            AddClass("decorator");

            c = "Now we define our 'decorator' class, which uses the 'Icomponent' interface.\n";
            c += "\n";
            c += "This is the class that we will place between the caller and an undecorated object.";
            // The prose presents decorator as the object placed between the caller and the
            // component. The full listings below show that it reaches the component only through
            // the stored pointer or reference.
            AddDescr1(c);

            AddCodeCpp("class decorator : public Icomponent");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   decorator(void);");
            AddCodeCpp("   ~decorator(void);");

            // The C# excerpt shows only the class line and the constructor; the set method and the
            // stored field appear in the full listing and on the next page.
            AddCodeCSharp("public class decorator : Icomponent");
            AddCodeCSharp("{");
            AddCodeCSharp("   public decorator() ...");

            // The decorator's header block adds the set method to the method list given for the
            // other two classes.
            d = "// Pattern: Decorator";
            d += "\n";
            d += "// Object: decorator";
            d += "\n";
            d += "// Purpose: Decorator class derives from the same class that we";
            d += "\n";
            d += "//    will be decorating";
            d += "\n";
            d += "// Relationships: Derived from 'Icomponent'";
            d += "\n";
            d += "// Methods:";
            d += "\n";
            d += "//    NOTE: All methods in Component are overridden here";
            d += "\n";
            d += "//          so we can call Component";
            d += "\n";
            d += "//     openfile - Open an existing file";
            d += "\n";
            d += "//     writefile - Write to a file";
            d += "\n";
            d += "//     closefile - Close a file";
            d += "\n";
            d += "//  Class specific method";
            d += "\n";
            d += "//    set - Select which component is to be 'decorated'";
            d += "\n";

            // The decorator listing keeps a private Icomponent pointer, which set assigns.
            // openfile and closefile forward to it unchanged, while writefile transforms the bytes
            // before forwarding. Each forwarding method checks the pointer first, so with nothing
            // set openfile returns NULL and writefile and closefile do nothing.
            c = "\n";
            c += "#pragma once";c += "\n";
            c += "#include \"Icomponent.h\"";c += "\n";
            c += "";c += "\n";
            c += "// File: decorator.h";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "class decorator : public Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "public:";c += "\n";
            c += "	decorator(void);";c += "\n";
            c += "	~decorator(void);";c += "\n";
            c += "";c += "\n";
            c += "	// NOTE: All methods in Component are overridden here";c += "\n";
            c += "	// So we can call Component";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file";c += "\n";
            c += "	// Returns unique ID, negative for error";c += "\n";
            c += "	FILE *openfile(const char *name);";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	void writefile(FILE *id, void *pData, long iLength);";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	void closefile(FILE *id);";c += "\n";
            c += "";c += "\n";
            c += "";c += "\n";
            c += "	// Select which component is to be 'decorated'";c += "\n";
            c += "	void set(Icomponent *component) { oComponent = component; };";c += "\n";
            c += "";c += "\n";
            c += "private:";c += "\n";
            c += "	Icomponent	*oComponent;";c += "\n";
            c += "};";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            c += "";c += "\n";
            c += "#include <stdio.h>";c += "\n";
            c += "#include <stdlib.h>";c += "\n";
            c += "#include <string.h>";c += "\n";
            c += "";c += "\n";
            c += "// File: decorator.cpp";c += "\n";
            c += d;
            c += "";c += "\n";
            c += "#include \"decorator.h\"";c += "\n";
            c += "";c += "\n";
            c += "namespace Patterns";c += "\n";
            c += "{";c += "\n";
            c += "";c += "\n";
            c += "decorator::decorator(void)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"decorator constructor called\\n\");";c += "\n";
            // The constructor sets oComponent to 0, and the != 0 checks below rely on this to tell
            // that no component has been set yet.
            c += "	oComponent = 0;";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "decorator::~decorator(void)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"decorator destructor called\\n\");";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Open a created file";c += "\n";
            c += "FILE *decorator::openfile(const char *name)";c += "\n";
            c += "{";c += "\n";
            // res starts as NULL, and that is the value returned when no component has been set.
            c += "	FILE *res = NULL;";c += "\n";
            c += "	char str[100];";c += "\n";
            c += "	strcpy(str,\"decorator openfile called with '\");";c += "\n";
            c += "	strcat(str,name);";c += "\n";
            c += "	strcat(str,\"', passthru\\n\");";c += "\n";
            c += "	printf(str);";c += "\n";
            c += "	if (oComponent != 0)";c += "\n";
            c += "		res = oComponent->openfile(name);";c += "\n";
            c += "	return res;";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Write data into file";c += "\n";
            c += "void decorator::writefile(FILE *id, void *pData, long iLength)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"decorator writefile called\\n\");";c += "\n";
            c += "	if (oComponent != 0)";c += "\n";
            c += "	{";c += "\n";
            // Each byte is shifted right one place, and bit 7 is set when the old lowest bit was
            // 1, so the low bit moves to the top and no bit is lost. With the test data
            // 0,1,2,3,4,5 the result is 0,128,1,129,2,130; for example, 3 is 00000011 and becomes
            // 10000001, which is 129.
            c += "		// Decoration is really just a rotate left by 1 bit, this is";c += "\n";
            c += "		// a very simple file encryption, non-lossey";c += "\n";
            c += "		unsigned char *pChar, *pWkChar, *pWkData, cChar;";c += "\n";
            c += "		long i;";c += "\n";
            c += "";c += "\n";
            // The transformed bytes go into a new buffer of iLength bytes, not over pData, so the
            // caller's data is left as it was. The buffer is freed only after the forwarded
            // writefile returns, because the component reads it during that call.
            c += "		pChar = (unsigned char *)malloc(iLength);";c += "\n";
            c += "		pWkChar = pChar;";c += "\n";
            c += "		pWkData = (unsigned char *)pData;";c += "\n";
            c += "		i = 0;";c += "\n";
            c += "		while (i < iLength)";c += "\n";
            c += "		{";c += "\n";
            // pWkData and pWkChar are walking pointers, each advanced once per byte. pChar keeps
            // the start of the new buffer for the forwarded call and for free.
            c += "			cChar = *pWkData++;		// Get original ";c += "\n";
            c += "			if ((cChar & 0x01) != 0)";c += "\n";
            c += "			{";c += "\n";
            c += "				// upper bit needs to rotate";c += "\n";
            c += "				cChar = cChar >> 1;";c += "\n";
            c += "				cChar = cChar | 0x80;";c += "\n";
            c += "			}";c += "\n";
            c += "			else";c += "\n";
            c += "			{";c += "\n";
            c += "				// upper bit was zero";c += "\n";
            c += "				cChar = cChar >> 1;";c += "\n";
            c += "			}";c += "\n";
            c += "			*pWkChar++ = cChar;		// Put 'decorated', encrypted";c += "\n";
            c += "			i++;";c += "\n";
            c += "		}";c += "\n";
            c += "";c += "\n";
            // The length is passed on unchanged because the transform turns each byte into exactly
            // one byte.
            c += "		oComponent->writefile(id,pChar,iLength);";c += "\n";
            c += "";c += "\n";
            c += "		free(pChar);";c += "\n";
            c += "	}";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Close a file";c += "\n";
            c += "void decorator::closefile(FILE *id)";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"decorator closefile called, passthru\\n\");";c += "\n";
            c += "	if (oComponent != 0)";c += "\n";
            c += "		oComponent->closefile(id);";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// Select which component is to be 'decorated'";c += "\n";
            c += "void decorator::set(Icomponent *component) ";c += "\n";
            c += "{";c += "\n";
            c += "	printf(\"decorator set called\\n\");";c += "\n";
            c += "	oComponent = component; ";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "} // namespace Patterns";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            AddSrcCpp(c, 0);

            // The C# decorator mirrors the C++ one. It uses null checks, creates the output with
            // new Byte[iLength], and leaves that array to the garbage collector rather than
            // freeing it.
            c = "\n";
            c += d;
            c += "";c += "\n";
            c += "// decorator - component that will be decorate the other component";c += "\n";
            c += "public class decorator : Icomponent";c += "\n";
            c += "{";c += "\n";
            c += "	public decorator()";c += "\n";
            c += "	{";c += "\n";
            c += "		Console.WriteLine(\"decorator constructor called\");";c += "\n";
            c += "		oComponent = null;";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// -------------------------------------------------";c += "\n";
            c += "	// NOTE: All methods in Component are overridden here";c += "\n";
            c += "	// So we can call Component";c += "\n";
            c += "";c += "\n";
            c += "	// Open a created file, Returns unique ID, negative for error";c += "\n";
            c += "	public Stream openfile(string name)";c += "\n";
            c += "	{";c += "\n";
            // null plays the role that NULL plays in the C++ listing: it is what openfile returns
            // when no component is set.
            c += "		Stream	res = null;";c += "\n";
            c += "		Console.WriteLine(\"decorator.openfile called with '\"";c += "\n";
            c += "			+ name + \"', passthru\");";c += "\n";
            c += "		if (oComponent != null)";c += "\n";
            c += "			res = oComponent.openfile(name);";c += "\n";
            c += "		return res;";c += "\n";
            c += "	}";c += "\n";
            c += "	// Write data into file";c += "\n";
            c += "	public void writefile(Stream id, byte[] pData, int iLength)";c += "\n";
            c += "	{";c += "\n";
            c += "		Console.WriteLine(\"decorator.writefile called\");";c += "\n";
            c += "		if (oComponent != null)";c += "\n";
            c += "		{";c += "\n";
            c += "			// Decoration is really just a rotate left by 1 bit, this is";c += "\n";
            c += "			// a very simple file encryption, non-lossey";c += "\n";
            c += "			byte[] pChar;";c += "\n";
            c += "			byte cChar;";c += "\n";
            c += "			int i;";c += "\n";
            c += "";c += "\n";
            // The output array has the same length as the input, and one index i walks both arrays
            // together, so pData must hold at least iLength bytes.
            c += "			pChar = new Byte[iLength];";c += "\n";
            c += "";c += "\n";
            c += "			i = 0;";c += "\n";
            c += "			while (i < iLength)";c += "\n";
            c += "			{";c += "\n";
            c += "				cChar = pData[i];		// Get original ";c += "\n";
            c += "				if ((cChar & 0x01) != 0)";c += "\n";
            c += "				{";c += "\n";
            c += "					// upper bit needs to rotate";c += "\n";
            // The (byte) casts are needed because C# widens byte operands of >> and | to int.
            c += "					cChar = (byte)(cChar >> 1);";c += "\n";
            c += "					cChar = (byte)(cChar | 0x80);";c += "\n";
            c += "				}";c += "\n";
            c += "				else";c += "\n";
            c += "				{";c += "\n";
            c += "					// lower bit was zero";c += "\n";
            c += "					cChar = (byte)(cChar >> 1);";c += "\n";
            c += "				}";c += "\n";
            c += "				pChar[i] = cChar;		// Put 'decorated', encrypted";c += "\n";
            c += "				i++;";c += "\n";
            c += "			}";c += "\n";
            c += "";c += "\n";
            // The component receives the transformed copy, so what it logs and writes are the
            // transformed bytes, not the caller's.
            c += "			oComponent.writefile(id,pChar,iLength);";c += "\n";
            c += "		}";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// Close a file";c += "\n";
            c += "	public void closefile(Stream id)";c += "\n";
            c += "	{";c += "\n";
            c += "		Console.WriteLine(\"decorator.closefile called, passthru\");";c += "\n";
            c += "		if (oComponent != null)";c += "\n";
            c += "			oComponent.closefile(id);";c += "\n";
            c += "	}";c += "\n";
            c += "";c += "\n";
            c += "	// Select which component is to be 'decorated'";c += "\n";
            // set replaces any earlier target. Passing null brings back the do-nothing behaviour
            // of a freshly built decorator.
            c += "	public void set(Icomponent component) ";c += "\n";
            c += "	{ ";c += "\n";
            c += "		Console.WriteLine(\"decorator.set called\");";c += "\n";
            c += "		oComponent = component; ";c += "\n";
            c += "	}";c += "\n";
            // The field comes after the methods in this listing; in C# a member's position in the
            // class does not affect its use.
            c += "	private Icomponent oComponent;";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();

            // This page and the next two carry excerpts only and add no full listings.
            CreateExplainPage();

            // The prose points at the two decorator members that hold the target: the set method
            // and the private field that keeps the instance.
            c = "In the decorator's class definition we have defined a way to set ";
            c += "the component instance that we will be decorating.\n";
            c += "\n";
            c += "And a local variable to keep that instance for us to use later.";
            AddDescr1(c);

            AddCodeCpp("class decorator : public Icomponent");
            AddCodeCpp("...");
            AddCodeCpp("   // Select which component is to be 'decorated'");
            AddCodeCpp("   void set(Icomponent *component) { oComponent = component; };");
            AddCodeCpp("private:");
            AddCodeCpp("   Icomponent *oComponent;");

            AddCodeCSharp("public class decorator : Icomponent");
            AddCodeCSharp("...");
            AddCodeCSharp("   // Select which component is to be 'decorated'");
            AddCodeCSharp("   public void set(Icomponent component) ...");
            AddCodeCSharp("private Icomponent	oComponent;");

            DoneExplainPage();

            // These excerpts show forwarding in its simplest form: a default result used when no
            // component is set, which is replaced by the component's result when one is.
            CreateExplainPage();
            c = "For all the calls that the decorator does not want to change, we just pass ";
            c += "them off to the component that was assigned to us.\n";
            c += "\n";
            c += "We also need to return anything coming back from that component to the caller.";
            AddDescr1(c);

            // This excerpt uses a long result with -1 as its no-component value.
            AddCodeCpp("long decorator::openfile(const char *name)");
            AddCodeCpp("{");
            AddCodeCpp("   long   res = -1;   // Error value if no component");
            AddCodeCpp("   if (oComponent != 0)");
            AddCodeCpp("      res = oComponent->openfile(name);");
            AddCodeCpp("   return res;");
            AddCodeCpp("}");

            AddCodeCSharp("public Stream openfile(string name)");
            AddCodeCSharp("{");
            AddCodeCSharp("   Stream	res = null;   // Error value if no component");
            AddCodeCSharp("   if (oComponent != null)");
            AddCodeCSharp("      res = oComponent.openfile(name);");
            AddCodeCSharp("   return res;");
            AddCodeCSharp("}");

            DoneExplainPage();

            // These excerpts mark where code can run before and after the forwarded call. In the
            // full decorator listing, writefile's byte transform sits in that before slot.
            CreateExplainPage();

            c = "For the calls that the decorator does care about, ";
            c += "we handle them in a special way.\n";
            c += "\n";
            c += "What we are doing in this example is adding a 'prefix' section to ";
            c += "the call, then calling the component, and then adding a 'postfix' ";
            c += "section to the call.\n";
            AddDescr1(c);

            AddCodeCpp("   if (oComponent != 0) {");
            AddCodeCpp("      // PREFIX code is added at this point, it can change data");
            AddCodeCpp("      res = oComponent->openfile(name);");
            AddCodeCpp("      // POSTFIX code is added at this point");
            AddCodeCpp("   }");
            AddCodeCpp("   return res;");
            AddCodeCpp("}");

            AddCodeCSharp("   if (oComponent != null) {");
            AddCodeCSharp("      // PREFIX code is added at this point, it can change data");
            AddCodeCSharp("      res = oComponent.openfile(name);");
            AddCodeCSharp("      // POSTFIX code is added at this point");

            DoneExplainPage();

            // This page has prose only; it adds no excerpts or listings before it is closed.
            CreateExplainPage();

            c = "Even though we did subclass to create the 'decorator', ";
            c += "we have not modified any of the existing components to add our decoration.";
            c += "\n\n";
            c += "The existing components are untouched from what they were originally. ";
            c += "We have just intercepted the calls to it and added something extra ";
            c += "to some calls.";
            c += "\n\n";
            // This line repeats the motto stored in _what.
            c += "Decorator - Extend without modification.\n";
            AddDescr1(c);

            DoneExplainPage();

            // The last explain page brings back the full listings, this time for the test program
            // that the watch pages go through step by step.
            CreateExplainPage();
            c = "* Now we create a small test fragment so we can walk ";
            c += "through the pattern to see how it works.\n";
            c += "\n";
            AddDescr1(c);

            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");

            AddCodeCSharp("...");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            // The test program creates one component and one decorator and sets the component as
            // the decorator's target. It then opens, writes and closes one file through each, so
            // both files receive the same six bytes, one plain and one transformed.
            c = "\n";
            c += "#include <stdio.h>";c += "\n";
            c += "#include <tchar.h>";c += "\n";
            c += "";c += "\n";
            c += "#include \"decorator.h\"";c += "\n";
            c += "#include \"component.h\"";c += "\n";
            c += "";c += "\n";
            c += "using namespace Patterns;";c += "\n";
            c += "";c += "\n";
            c += "int _tmain(int argc, _TCHAR* argv[])";c += "\n";
            c += "{";c += "\n";
            c += "	FILE *undecorated, *decorated;";c += "\n";
            c += "	component *undecoratedComponent;";c += "\n";
            c += "	char testData[6] = {0, 1, 2, 3, 4, 5};";c += "\n";
            c += "";c += "\n";
            c += "	// First make standard, non-decorated, component";c += "\n";
            c += "	undecoratedComponent = new component();";c += "\n";
            c += "";c += "\n";
            c += "	decorator *myDecorator;";c += "\n";
            c += "	// Now make the decorator";c += "\n";
            c += "	myDecorator = new decorator();";c += "\n";
            c += "";c += "\n";
            c += "	// Attach the standard component as decorated";c += "\n";
            // set must run before the decorator's openfile. Otherwise openfile returns no handle,
            // and the later write and close through the decorator do nothing.
            c += "	myDecorator->set(undecoratedComponent);";c += "\n";
            c += "";c += "\n";
            c += "	// Open a decoratored and an undecoratored object";c += "\n";
            c += "	undecorated = undecoratedComponent->openfile(\"c:/undecoratedData.txt\");";c += "\n";
            // The decorated file is opened through the decorator, but the handle still comes from
            // the same component object.
            c += "	decorated = myDecorator->openfile(\"c:/decoratedData.txt\");";c += "\n";
            c += "";c += "\n";
            c += "	// Write data into both file";c += "\n";
            c += "	undecoratedComponent->writefile(undecorated, testData, sizeof(testData));";c += "\n";
            // sizeof(testData) is 6 for the six-element char array, which matches testData.Length
            // in the C# version.
            c += "	myDecorator->writefile(decorated, testData, sizeof(testData));";c += "\n";
            c += "";c += "\n";
            c += "	undecoratedComponent->closefile(undecorated);";c += "\n";
            c += "	myDecorator->closefile(decorated);";c += "\n";
            c += "";c += "\n";
            c += "	// Wait for user to signal they are done";c += "\n";
            c += "	printf(\"\\nPress an key to quit...\");";c += "\n";
            c += "	getchar();";c += "\n";
            c += "	return 0;";c += "\n";
            c += "}";c += "\n";
            c += " ";c += "\n";
            AddSrcCpp(c, 0);

            c = "\n";
            c += "using System;";c += "\n";
            c += "using System.Collections.Generic;";c += "\n";
            c += "using System.Linq;";c += "\n";
            c += "using System.Text;";c += "\n";
            c += "using System.IO;";c += "\n";
            c += "";c += "\n";
            c += "using Patterns;";c += "\n";
            c += "";c += "\n";
            c += "namespace App_Decorator";c += "\n";
            c += "{";c += "\n";
            c += "	class Program";c += "\n";
            c += "	{";c += "\n";
            c += "		static void Main(string[] args)";c += "\n";
            c += "		{";c += "\n";
            c += "			Stream undecorated, decorated;";c += "\n";
            c += "			component undecoratedComponent;";c += "\n";
            c += "			byte[] testData = new byte[] {0, 1, 2, 3, 4, 5};";c += "\n";
            c += "";c += "\n";
            c += "			// First make standard, non-decorated, component";c += "\n";
            c += "			undecoratedComponent = new component();";c += "\n";
            c += "";c += "\n";
            c += "			decorator myDecorator;";c += "\n";
            c += "			// Now make the decorator";c += "\n";
            c += "			myDecorator = new decorator();";c += "\n";
            c += "";c += "\n";
            c += "			// Attach the standard component as decorated";c += "\n";
            c += "			myDecorator.set(undecoratedComponent);";c += "\n";
            c += "";c += "\n";
            c += "			// Open a decoratored and an undecoratored object";c += "\n";
            // The C++ test uses paths under c:/, while the C# test uses bare file names, which
            // File.OpenWrite resolves against the current directory.
            c += "			undecorated = undecoratedComponent.openfile(\"undecoratedData.txt\");";c += "\n";
            c += "			decorated = myDecorator.openfile(\"decoratedData.txt\");";c += "\n";
            c += "";c += "\n";
            c += "			// Write data into both file";c += "\n";
            // testData.Length supplies iLength, so the C# test writes six bytes to each file.
            c += "			undecoratedComponent.writefile(undecorated, testData, testData.Length);";c += "\n";
            c += "			myDecorator.writefile(decorated, testData, testData.Length);";c += "\n";
            c += "";c += "\n";
            c += "			undecoratedComponent.closefile(undecorated);";c += "\n";
            // Each handle is closed through the object that opened it; the decorator's closefile
            // prints its own line and then forwards to the component.
            c += "			myDecorator.closefile(decorated);";c += "\n";
            c += "";c += "\n";
            c += "			// Wait for user to signal they are done";c += "\n";
            c += "			Console.Write(\"\\nPress an key to quit... \");";c += "\n";
            c += "			Console.ReadKey();";c += "\n";
            c += "		}";c += "\n";
            c += "	}";c += "\n";
            c += "}";c += "\n";
            c += "";c += "\n";
            c += "// ==========================================";c += "\n";
            AddSrcCSharp(c, 0);

            DoneExplainPage();
        }


        /// <summary>
        /// Builds five watch pages, each between CreateWorkPage and DoneWorkPage. They walk through
        /// the test program in order: creating the component, creating and setting the decorator,
        /// opening both files, writing to both, and finally showing the expected console output.
        /// </summary>
        private void MakeWatchPages()
        {
            // The counter is reset before the first work page, in the same way as the explain
            // counter in MakeExplainPages.
            _iNumWatchSteps = 0;

            CreateWorkPage();

            // This c is a new local, separate from the one in MakeExplainPages.
            string c;
            c = "WATCHING IT WORK - Checking the result.\n";
            c += "\n";
            c += "First we will make an instance of the undecorated component, 'undecoratedComponent'.\n";
            c += "\n";
            c += "We will be able to access this component directly or through the decorator.";
            AddDescr1(c);

            // The excerpt is split into a declaration and an assignment, just like the full test
            // listing.
            AddCodeCpp("component *undecoratedComponent;");
            AddCodeCpp("  ");
            AddCodeCpp("// First make standard, non-decorated, component");
            AddCodeCpp("undecoratedComponent = new component();");

            AddCodeCSharp("component undecoratedComponent;");
            AddCodeCSharp(" ");
            AddCodeCSharp("// First make standard, non-decorated, component");
            AddCodeCSharp("undecoratedComponent = new component();");

            DoneWorkPage();

            CreateWorkPage();
            c = "WATCHING IT WORK - step 2\n";
            c += "\n";
            c += "Now, we make the decorator component, 'myDecorator'.\n";
            c += "\n";
            c += "Then we assign the undecorated component to the decorator.";
            AddDescr1(c);

            // The decorator is created and given its target on the same page, which matches the
            // order the test program needs: set before any call that forwards.
            AddCodeCpp("decorator   *myDecorator;");
            AddCodeCpp("// Now make the decorator");
            AddCodeCpp("myDecorator = new decorator();");
            AddCodeCpp("// Attach the standard component as decorated");
            AddCodeCpp("myDecorator->set(undecoratedComponent);");

            AddCodeCSharp("decorator myDecorator;");
            AddCodeCSharp("// Now make the decorator");
            AddCodeCSharp("myDecorator = new decorator();");
            AddCodeCSharp("// Attach the standard component as decorated");
            AddCodeCSharp("myDecorator.set(undecoratedComponent);");

            DoneWorkPage();

            // The prose notes that the single component object serves both files. The excerpts
            // show both openfile calls, so the decorated handle is also a file opened by that
            // component.
            CreateWorkPage();
            c = "WATCHING IT WORK - step 3\n";
            c += "\n";
            c += "For this example, the component does not have an ";
            c += "internal state, so we can use the same object for ";
            c += "two purposes.\n";
            c += "\n";
            c += "The state of the component is returned when we create ";
            c += "it, then we return it on each call.";
            AddDescr1(c);

            AddCodeCpp("// Open a created file");
            AddCodeCpp("undecorated = undecoratedComponent->openfile(\"undecoratedData.txt\");");
            AddCodeCpp("decorated = myDecorator->openfile(\"decoratedData.txt\");");

            AddCodeCSharp("undecorated = undecoratedComponent.openfile(\"undecoratedData.txt\");");
            AddCodeCSharp("decorated = myDecorator.openfile(\"decoratedData.txt\");");

            DoneWorkPage();

            CreateWorkPage();
            c = "WATCHING IT WORK - step 4\n";
            c += "\n";
            c += "If you walk into the 'write' call, you will see the undecorated ";
            c += "component simply write the data to a file.\n";
            c += "\n";
            c += "You will see the decorated one, first encrypt the data, then ";
            c += "pass on the encrypted data to be written to the file.";
            AddDescr1(c);

            // The C++ excerpt writes the bytes of a long, using sizeof(long) as the length. The C#
            // excerpt uses the six-byte array from the full test program.
            AddCodeCpp("long   testData = 'Data';");
            AddCodeCpp("...");
            AddCodeCpp("// Write data into file");
            AddCodeCpp("undecoratedComponent->writefile(undecorated,&testData,sizeof(long));");
            AddCodeCpp("myDecorator->writefile(decorated,&testData,sizeof(long));");

            AddCodeCSharp("byte[] testData = new byte[] {0, 1, 2, 3, 4, 5};");
            AddCodeCSharp("...");
            AddCodeCSharp("// Write data into file");
            AddCodeCSharp("undecoratedComponent.writefile(undecorated,testData,testData.Length);");
            AddCodeCSharp("myDecorator.writefile(decorated,testData,testData.Length);");

            DoneWorkPage();

            // The output is fixed text, not captured from a run. It matches the C# listings'
            // messages and test data, so any change to those Console.WriteLine strings or to
            // testData has to be repeated here.
            CreateWorkPage();
            c = "WATCHING IT WORK - results\n";
            c += "\n";
            c += "component constructor called\n";
            // Construction order follows Main: the component first, then the decorator, then the
            // set call.
            c += "decorator constructor called\n";
            c += "decorator.set called\n";
            c += "component.openfile, called with 'undecoratedData.txt'\n";
            // The decorator prints its pass-through line, and the component it forwards to then
            // prints its own line for the same file name.
            c += "decorator.openfile called with 'decoratedData.txt', passthru\n";
            c += "component.openfile, called with 'decoratedData.txt'\n";
            c += "component.writefile called\n";
            // The first four bytes of the unchanged data are logged as they were passed in.
            c += "length=6, 0, 1, 2, 3\n";
            c += "decorator.writefile called\n";
            c += "component.writefile called\n";
            // The same positions after the transform: 0 stays 0, 1 becomes 128, 2 becomes 1 and 3
            // becomes 129. The length stays 6 because each byte maps to exactly one byte.
            c += "length=6, 0, 128, 1, 129\n";
            c += "component.closefile called\n";
            // Closing through the decorator prints its line first and then the component's, the
            // same pass-through order as openfile.
            c += "decorator.closefile called, passthru\n";
            c += "component.closefile called\n";
            c += "\n";
            c += "Press an key to quit...\n";
            c += "\n";
            AddDescr1(c);

            DoneWorkPage();
       }
    }
}
