/*
 * Builds the Proxy lesson of a pattern tutorial as a class derived from PatternBase. Its
 * constructor fills inherited text fields (header, tooltip, title, short phrase, long description)
 * and a picture, then builds two series of pages. MakeExplainPages assembles seven explanation
 * pages, each opened with CreateExplainPage and closed with DoneExplainPage; a page pairs prose
 * with short C++ and C# snippets and with full C++ and C# source listings built up as strings.
 * MakeWatchPages builds seven work pages the same way with CreateWorkPage and DoneWorkPage,
 * walking through a sample run and ending with its console output. The step total is computed only
 * after both builders have run and reset their counters.
 */
using System.Windows;

using PatternExpert.Properties;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Declares no fields of its own: everything it sets is an inherited PatternBase member, and
    /// the constructor fills all of it once.
    /// </summary>
    class Proxy : PatternBase
    {
        /// <summary>
        /// The order of steps matters: first the text and picture, then the explain pages, then the
        /// watch pages, and last the step total, which reads the counters those two builders leave
        /// behind.
        /// </summary>
        public Proxy()
        {
            // _Header, _title and the start of _ToolTip all carry the pattern name, so a rename
            // has to touch all three.
            _Header = "Proxy";
            // The tooltip is the pattern name followed by nearly the same sentence that _phrase
            // holds below, so wording changes usually belong in both.
            _ToolTip = "Pattern: Proxy - "
                + "Light-weight proxy object only creates and calls a heavy object for "
                + "heavy-weight calls, does all others itself.";
            _title = "Proxy";
            // The mnemonic "Prefix light" also closes the summary page near the end of
            // MakeExplainPages.
            _what =  "Proxy - Prefix light.";
            _phrase = "Light-weight proxy object only creates and calls a heavy object "
                + "for heavy-weight calls, does others itself.";

            // The literal begins with a tab character, and "\n\n" pairs split the text into three
            // paragraphs: the saving, the graph example and the switch to the full object.
            _why = "	A proxy can reduce memory and processor usage "
                + "by only opening a large and complex object when it has "
                + "some work to do.  It does not load it for simple setup "
                + "or inquiry commands that a much smaller object could "
                + "handle for the complex object.\n"
                + "\n"
                + "We could have a very complex graphing object that uses "
                + "external database information to plot it's graph information.  "
                + "For a quick layout mode, we might just want a placeholder "
                + "for where the graph would be displayed. In this case, the "
                + "placeholder (proxy) would keep track of the height and width "
                + "settings and only draw a simple box.\n"
                + "\n"
                + "When the caller wants to display the actual graph, the "
                + "placeholder (proxy) loads the full object and lets it do "
                + "the full featured graph.";

            // Resources comes from the PatternExpert.Properties import, and Proxy is the image
            // resource with that name.
            _Picture = Resources.Proxy;

            // Each builder sets its own counter to 0 at its start, so calling one a second time
            // would restart that count rather than add to it.
            MakeExplainPages();
            MakeWatchPages();

            // Now we know the number of steps
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Builds the seven explanation pages in order: the base interface, the light/heavy split,
        /// heavyClass, proxy, proxy.draw, a summary, and the test program. The local s is reused
        /// for every full listing, and each listing starts by assigning "\n" to s rather than
        /// appending, so no text from the previous listing carries into the next.
        /// </summary>
        private void MakeExplainPages()
        {
            // Explanation of construction
            _iNumExplainSteps = 0;
            // Opens page one. Every Add call up to the matching DoneExplainPage builds this page,
            // and the pages here are opened and closed strictly in pairs, never nested.
            CreateExplainPage();
            // AddClass gets only a name here, while heavyClass and proxy later go through
            // AddSubClass with "baseClass" as their second argument, so this is the root the other
            // two names hang from.
            AddClass("baseClass");
            // This prose defines the split that decides which methods the proxy answers by itself
            // and which make it build the heavy object.
            string s1 = "A common base class is defined, and it contains "
            + "all the methods that the full object supports, both 'light-weight' "
            + "and 'heavy-weight' methods.\n"
            + "\n"
            + "A 'light-weight' method is one that is simple setup or "
            + "query and does not require the complete class functionality "
            + "to support it.\n"
            + "\n"
            + "A 'heavy-weight' method is one that contains the bulk "
            + "of the class and is the actual full class.";
            AddDescr1(s1);
            // s2 is a header comment block inserted verbatim three times, into baseClass.h,
            // baseClass.cpp and baseClass.cs, so editing it changes all three listings at once.
            string s2 = "// Pattern: Proxy\n"
                + "// Object: baseClass\n"
                + "// Purpose: This is an interface that both the 'proxy' and the\n"
                + "//    'heavyClass' will use as their base.\n"
                + "// Relationships: Base, so none.\n"
                + "// Methods:\n"
                + "//     setHeight - Test method, does light setup\n"
                + "//     setWidth - Test method, does light setup\n"
                + "//     getHeight - Test method, gets from light setup\n"
                + "//     getWidth - Test method, gets from light setup\n"
                + "//     draw - Test method, heavy call\n";
            // Collects one whole listing at a time, header and source joined in a single string.
            string s;
            s = "\n";
            s += "#pragma once\n";
            s += "// File: baseClass.h\n";
            s+= s2;
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            // Every method in this C++ declaration is pure virtual (= 0), which makes baseClass
            // abstract, so heavyClass and proxy must each implement all five methods.
            s += "class baseClass\n";
            s += "{\n";
            s += "public:\n";
            s += "	baseClass(void);\n";
            s += "	~baseClass(void);\n";
            s += "\n";
            s += "	// Light weight methods - that do not require the 'heavy' class\n";
            s += "	virtual void setHeight(int iVal) = 0;\n";
            s += "	virtual void setWidth(int iVal) = 0;\n";
            s += "	virtual int getHeight(void) = 0;\n";
            s += "	virtual int getWidth(void) = 0;\n";
            s += "\n";
            s += "	// Heavy weight methods - That require the 'heavy' class\n";
            s += "	virtual void draw(void) = 0;\n";
            s += "};\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            // The '=' separator divides the header part from the .cpp part inside the same
            // listing, and every listing in this file ends with the same line.
            s += "// ==========================================\n";
            s += "\n";
            s += "#include <stdio.h>\n";
            s += "#include \"baseClass.h\"\n";
            s += "\n";
            s += "// File: baseClass.cpp\n";
            s += s2;
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            s += "baseClass::baseClass(void)\n";
            s += "{\n";
            // "\\n" in the C# literal puts a backslash followed by n into the listing, so the
            // shown C++ reads printf("baseClass constructor called\n");. A single "\n" would break
            // the shown line in two instead.
            s += "	printf(\"baseClass constructor called\\n\");\n";
            s += "}\n";
            s += "\n";
            s += "baseClass::~baseClass(void)\n";
            s += "{\n";
            s += "	printf(\"baseClass destructor called\\n\");\n";
            s += "}\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            s += "// ==========================================\n";
            // The full C++ listing goes to the page here. Every AddSrcCpp and AddSrcCSharp call in
            // this file passes 0 as the second argument.
            AddSrcCpp(s, 0);

            s = "\n";
            s += "using System;\n";
            s += "\n";
            s += "// File: baseClass.cs\n";
            s += s2;
            s += "\n";
            s += "namespace Patterns\n";
            s += "{\n";
            s += "\n";
            // In the C# listing baseClass is an interface rather than an abstract class, so it has
            // no constructor or destructor to match the C++ pair above.
            s += "	public interface baseClass\n";
            s += "	{\n";
            s += "		// Light weight methods\n";
            s += "		void setHeight(int iVal);\n";
            s += "		void setWidth(int iVal);\n";
            s += "		int getHeight();\n";
            s += "		int getWidth();\n";
            s += "\n";
            s += "		// Heavy weight methods\n";
            s += "		void draw();\n";
            s += "	}\n";
            s += "}\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCSharp(s, 0);

            // Closes page one after its description, both full listings and nothing else.
            DoneExplainPage();

            // Show some sample code
            CreateExplainPage();
            // Page two carries a description and short snippets only, with "..." for the bodies
            // and no full listing.
            string s4 = "Methods are divided into Light-weight and Heavy-weight sections.\n"
                + "\n"
                + "We will be handling all the light weight calls in the proxy.\n"
                + "\n"
                + "All the heavy weight calls will be forwarded to the heavy-weight object.";
            AddDescr1(s4);
            // AddCodeCpp and AddCodeCSharp take one line per call, so a snippet is built line by
            // line, and the two languages need not have the same number of lines: seven against
            // four here.
            AddCodeCpp("class baseClass");
            AddCodeCpp("{");
            AddCodeCpp("  // Light weight methods");
            AddCodeCpp("  ...");
            AddCodeCpp("  // Heavy weight methods");
            AddCodeCpp("  ...");
            AddCodeCpp("};");
            AddCodeCSharp("public interface baseClass");
            AddCodeCSharp("{");
            AddCodeCSharp("  ...");
            AddCodeCSharp("}");
            DoneExplainPage();

            // Explanation of construction
            CreateExplainPage();
            // Registers heavyClass with baseClass as its parent. proxy is registered the same way
            // later, which makes the two classes siblings.
            AddSubClass("heavyClass", "baseClass", "");
            string s3 = "We make 'heavyClass' which is a derived class of 'baseClass'.\n"
                + "\n"
                + "This is the fully functional class, a 'heavy-weight' class.";
            AddDescr1(s3);
            AddCodeCpp("class heavyClass : public baseClass");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  heavyClass(void);");
            AddCodeCpp("  ~heavyClass(void);");
            AddCodeCpp("....");
            AddCodeCpp("};");
            AddCodeCSharp("public class heavyClass : baseClass");
            AddCodeCSharp("{");
            AddCodeCSharp("   public heavyClass()");
            AddCodeCSharp("....");
            AddCodeCSharp("}");
            // s11 marks all five heavyClass methods as heavy calls, unlike s2 and s5, since in
            // this class every method is the real implementation. It is inserted into
            // heavyClass.h, heavyClass.cpp and heavyClass.cs.
            string s11 = "// Pattern: Proxy\n"
                  + "// Object: heavyClass\n"
                  + "// Purpose: Main class that has all the core code. This is \n"
                  + "//    the full object.\n"
                  + "// Relationships: Uses 'baseClass' interface\n"
                  + "// Methods:\n"
                  + "//     setHeight - Test method, heavy call\n"
                  + "//     setWidth - Test method, heavy call\n"
                  + "//     getHeight - Test method, heavy call\n"
                  + "//     getWidth - Test method, heavy call\n"
                  + "//     draw - Test method, heavy call\n";
            // The heavyClass header in this listing includes baseClass.h to get its parent, and it
            // keeps height and width as private ints.
            s = "\n";
            s += "#pragma once\n";
            s += "// File: heavyClass.h\n";
            s += s11;
            s += "\n";
            s += "#include \"baseClass.h\"\n";
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            s += "class heavyClass : public baseClass\n";
            s += "{\n";
            s += "public:\n";
            s += "	heavyClass(void);\n";
            s += "	~heavyClass(void);\n";
            s += "\n";
            s += "	// Light weight methods\n";
            s += "	void setHeight(int iVal);\n";
            s += "	void setWidth(int iVal);\n";
            s += "	int getHeight(void);\n";
            s += "	int getWidth(void);\n";
            s += "\n";
            s += "	// Heavy weight methods\n";
            s += "	void draw(void);\n";
            s += "\n";
            s += "private:\n";
            s += "	int iHeight, iWidth;\n";
            s += "};\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            s += "// ==========================================\n";
            s += "\n";
            s += "#include <stdio.h>\n";
            s += "// Pattern: Proxy\n";
            s += "// File: heavyClass.cpp\n";
            s += s11;
            s += "\n";
            s += "#include \"heavyClass.h\"\n";
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            // The listed constructor sets iHeight and iWidth to 0. A heavy object that was never
            // given values therefore reports 0 for both, which is why proxy.draw pushes its cached
            // values right after creating it.
            s += "heavyClass::heavyClass(void)\n";
            s += "{\n";
            s += "	printf(\"heavyClass constructor called\\n\");\n";
            s += "	// Init the values\n";
            s += "	iHeight = 0;\n";
            s += "	iWidth = 0;\n";
            s += "}\n";
            s += "\n";
            s += "heavyClass::~heavyClass(void)\n";
            s += "{\n";
            s += "	printf(\"heavyClass destructor called\\n\");\n";
            s += "}\n";
            s += "\n";
            s += "// Light weight methods\n";
            s += "\n";
            s += "void heavyClass::setHeight(int iVal)\n";
            s += "{\n";
            s += "	printf(\"heavyClass setHeight called\\n\");\n";
            s += "	iHeight = iVal;\n";
            s += "}\n";
            s += "\n";
            s += "void heavyClass::setWidth(int iVal)\n";
            s += "{\n";
            s += "	printf(\"heavyClass setWidth called\\n\");\n";
            s += "	iWidth = iVal;\n";
            s += "}\n";
            s += "\n";
            s += "int heavyClass::getHeight(void)\n";
            s += "{\n";
            s += "	printf(\"heavyClass getHeight called\\n\");\n";
            s += "	return iHeight;\n";
            s += "}\n";
            s += "\n";
            s += "int heavyClass::getWidth(void)\n";
            s += "{\n";
            s += "	printf(\"heavyClass getWidth called\\n\");\n";
            s += "	return iWidth;\n";
            s += "}\n";
            s += "\n";
            s += "// Heavy weight methods\n";
            // The listed draw only prints a line, and its body comment marks where the expensive
            // work would sit.
            s += "void heavyClass::draw(void)\n";
            s += "{\n";
            s += "	printf(\"heavyClass draw called\\n\");\n";
            s += "	// Do lots of work in drawing this, requires this object\n";
            s += "}\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCpp(s, 0);

            // The C# heavyClass mirrors the C++ one, with Console.WriteLine in place of printf, so
            // both programs print the same message text.
            s = "\n";
            s += "using System;\n";
            s += "\n";
            s += "// File: heavyClass.cs\n";
            s += s11;
            s += "\n";
            s += "namespace Patterns\n";
            s += "{\n";
            s += "\n";
            s += "	public class heavyClass : baseClass\n";
            s += "	{\n";
            s += "		public heavyClass()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass constructor called\");\n";
            s += "			iHeight = 0;\n";
            s += "			iWidth = 0;\n";
            s += "		}\n";
            s += "\n";
            s += "		// Light weight methods\n";
            s += "\n";
            s += "		public void setHeight(int iVal)\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass setHeight called\");\n";
            s += "			iHeight = iVal;\n";
            s += "		}\n";
            s += "		public void setWidth(int iVal)\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass setWidth called\");\n";
            s += "			iWidth = iVal;\n";
            s += "		}\n";
            s += "\n";
            s += "		public int getHeight()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass getHeight called\");\n";
            s += "			return iHeight;\n";
            s += "		}\n";
            s += "		public int getWidth()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass getWidth called\");\n";
            s += "			return iWidth;\n";
            s += "		}\n";
            s += "\n";
            s += "		// Heavy weight methods\n";
            s += "		public void draw()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"heavyClass draw called\");\n";
            s += "			// Do lots of work in drawing this\n";
            s += "		}\n";
            s += "\n";
            // The C# listing declares its fields after the methods, which the language allows,
            // whereas the C++ header lists them under private at the end of the class.
            s += "		private int iHeight, iWidth;\n";
            s += "	}\n";
            s += "}\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCSharp(s, 0);

            DoneExplainPage();

            // Explanation of construction
            CreateExplainPage();
            // proxy derives from baseClass and not from heavyClass, and it reaches heavyClass only
            // through a baseClass reference that it creates itself.
            AddSubClass("proxy", "baseClass", "");
            string s6 = "Now we define 'proxy' as a derived class of 'baseClass'.\n"
                + "\n"
                + "This is the partially functional class, a 'light-weight' class.\n"
                + "\n"
                + "The 'light-weight' methods are implemented in this class, "
                + "these methods are simple and do not require a full class.";
            AddDescr1(s6);
            // This snippet shows the rule that setHeight and setWidth share: always cache the
            // value locally, and forward it only when the heavy object already exists.
            AddCodeCpp("void proxy::setHeight(int iVal)");
            AddCodeCpp("{");
            AddCodeCpp("   iHeight = iVal;   // Save local");
            AddCodeCpp("   // Call heavy object with the setting if it is around");
            AddCodeCpp("   if (oHeavyObject != 0)");
            AddCodeCpp("      oHeavyObject->setHeight(iVal);");
            AddCodeCpp("}");
            AddCodeCSharp("public void setHeight(int iVal)");
            AddCodeCSharp("{");
            AddCodeCSharp("   iHeight = iVal;   // Save local");
            AddCodeCSharp("   // Call heavy object with the setting if it is around");
            AddCodeCSharp("   if (oHeavyObject != null)");
            AddCodeCSharp("      oHeavyObject.setHeight(iVal);");
            AddCodeCSharp("}");
            // s5 marks the four accessors as light and draw as heavy, matching s2. It goes into
            // proxy.h, proxy.cpp and proxy.cs.
            string s5 = "// Pattern: Proxy\n"
                + "// Object: proxy\n"
                + "// Purpose: Proxy class, to handle all light calls and pass \n"
                + "//    on the heavy calls when they come in\n"
                + "// Relationships: Uses 'baseClass' interface.\n"
                + "// Methods:\n"
                + "//     setHeight - Test method, does light setup\n"
                + "//     setWidth - Test method, does light setup\n"
                + "//     getHeight - Test method, gets from light setup\n"
                + "//     getWidth - Test method, gets from light setup\n"
                + "//     draw - Test method, heavy call\n";
            s = "\n";
            s += "#pragma once\n";
            s += "// File: proxy.h\n";
            s += s5;
            s += "\n";
            s += "#include \"baseClass.h\"\n";
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            s += "class proxy : public baseClass\n";
            s += "{\n";
            s += "public:\n";
            s += "	proxy(void);\n";
            s += "	~proxy(void);\n";
            s += "\n";
            s += "	// Light weight methods - that do not require the 'heavy' class\n";
            s += "	void setHeight(int iVal);\n";
            s += "	void setWidth(int iVal);\n";
            s += "	int getHeight(void);\n";
            s += "	int getWidth(void);\n";
            s += "\n";
            s += "	// Heavy weight methods - That require the 'heavy' class\n";
            s += "	void draw(void);\n";
            s += "\n";
            s += "private:\n";
            s += "	// Variable to hold the 'heavy' class when we make it\n";
            // The pointer is typed as baseClass, so once the object is created the proxy calls
            // heavyClass only through the five interface methods. It stays 0 until the first draw.
            s += "	baseClass	*oHeavyObject;\n";
            s += "\n";
            s += "	// Light weight values\n";
            s += "	int		iHeight, iWidth;\n";
            s += "};\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            s += "// ==========================================\n";
            s += "\n";
            s += "#include <stdio.h>\n";
            s += "// File: proxy.cpp\n";
            s += s5;
            s += "\n";
            s += "#include \"proxy.h\"\n";
            s += "#include \"heavyClass.h\"\n";
            s += "\n";
            s += "// Proxy class, to handle all light calls and pass on the \n";
            s += "// heavy calls when they come in\n";
            s += "\n";
            s += "namespace Patterns \n";
            s += "{\n";
            s += "\n";
            s += "proxy::proxy(void)\n";
            s += "{\n";
            s += "	printf(\"proxy constructor called\\n\");\n";
            s += "	// No heavy object yet\n";
            // Every light method tests this 0 to decide whether to forward, and draw tests it to
            // decide whether to create, so the constructor has to set it before any call.
            s += "	oHeavyObject = 0;\n";
            s += "}\n";
            s += "\n";
            s += "proxy::~proxy(void)\n";
            s += "{\n";
            s += "	printf(\"proxy destructor called\\n\");\n";
            s += "	// Delete heavy object if it is around\n";
            // The proxy owns the heavy object it created in draw and deletes it here. When draw
            // was never called the pointer is still 0 and nothing is deleted.
            s += "	if (oHeavyObject != 0)\n";
            s += "		delete oHeavyObject;\n";
            s += "}\n";
            s += "\n";
            s += "// Light weight methods - that do not require the 'heavy' class\n";
            s += "\n";
            s += "void proxy::setHeight(int iVal)\n";
            s += "{\n";
            s += "	printf(\"proxy setHeight called\\n\");\n";
            s += "	// Save local\n";
            s += "	iHeight = iVal;\n";
            s += "	// Call heavy object with the setting if it is around\n";
            // Forwarding only when the object exists keeps the heavy object's values equal to the
            // proxy's cache. Before it exists, draw copies the cache across on creation, so a
            // value set earlier is not lost.
            s += "	if (oHeavyObject != 0)\n";
            s += "		oHeavyObject->setHeight(iVal);\n";
            s += "}\n";
            s += "\n";
            s += "void proxy::setWidth(int iVal)\n";
            s += "{\n";
            s += "	printf(\"proxy setWidth called\\n\");\n";
            s += "	// Save local\n";
            s += "	iWidth = iVal;\n";
            s += "	// Call heavy object with the setting if it is around\n";
            s += "	if (oHeavyObject != 0)\n";
            s += "		oHeavyObject->setWidth(iVal);\n";
            s += "}\n";
            s += "\n";
            s += "int proxy::getHeight(void)\n";
            s += "{\n";
            // Starts from the cached value and, once a heavy object exists, replaces it with that
            // object's answer and writes it back to the cache. For example, after setHeight(10)
            // and draw, this call asks heavyClass, gets 10, stores 10 in iHeight and returns 10.
            s += "	int		res = iHeight;\n";
            s += "	printf(\"proxy getHeight called\\n\");\n";
            s += "	// Get value from heavy object if it is around, else return light value\n";
            s += "	if (oHeavyObject != 0)\n";
            s += "	{\n";
            s += "		res = oHeavyObject->getHeight();\n";
            s += "		iHeight = res;\n";
            s += "	}\n";
            s += "	return res;\n";
            s += "}\n";
            s += "\n";
            s += "int proxy::getWidth(void)\n";
            s += "{\n";
            // Width follows the same path as height: it returns the cached value alone until draw
            // has run, and after that it returns and re-caches the heavy object's value.
            s += "	int		res = iWidth;\n";
            s += "	printf(\"proxy getWidth called\\n\");\n";
            s += "	// Get value from heavy object if it is around, else return light value\n";
            s += "	if (oHeavyObject != 0)\n";
            s += "	{\n";
            s += "		res = oHeavyObject->getWidth();\n";
            s += "		iWidth = res;\n";
            s += "	}\n";
            s += "	return res;\n";
            s += "}\n";
            s += "\n";
            s += "// Heavy weight methods - That require the 'heavy' class\n";
            s += "\n";
            s += "void proxy::draw(void)\n";
            s += "{\n";
            s += "	printf(\"proxy draw called\\n\");\n";
            s += "	// If never created, create it\n";
            // Creation happens at most once, because every later draw finds a non-zero pointer and
            // goes straight to oHeavyObject->draw().
            s += "	if (oHeavyObject == 0)\n";
            s += "	{\n";
            s += "		oHeavyObject = new heavyClass();\n";
            s += "		// Load light values into the heavy object\n";
            // Copying height and then width right after construction replaces the zeros from
            // heavyClass's constructor. With 10 and 10 cached, the new object holds 10 and 10
            // before its draw runs, and it prints "heavyClass setHeight called" and then
            // "heavyClass setWidth called", the order shown on the results page.
            s += "		oHeavyObject->setHeight(iHeight);\n";
            s += "		oHeavyObject->setWidth(iWidth);\n";
            s += "	}\n";
            s += "	oHeavyObject->draw();\n";
            s += "}\n";
            s += "\n";
            s += "} // namespace Patterns\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCpp(s, 0);

            // The C# proxy listing keeps the same lazy logic as the C++ one but has no destructor
            // counterpart, so nothing deletes the heavy object explicitly.
            s = "\n";
            s += "using System;\n";
            s += "\n";
            s += "// File: proxy.cs\n";
            s += s5;
            s += "\n";
            s += "namespace Patterns\n";
            s += "{\n";
            s += "\n";
            s += "	public class proxy : baseClass\n";
            s += "	{\n";
            s += "		public proxy()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"proxy constructor called\");\n";
            s += "			oHeavyObject = null;\n";
            s += "		}\n";
            s += "\n";
            s += "		// Light weight methods\n";
            s += "\n";
            s += "		public void setHeight(int iVal)\n";
            s += "		{\n";
            s += "			// Save local\n";
            s += "			iHeight = iVal;\n";
            s += "			Console.WriteLine(\"proxy setHeight called\");\n";
            s += "			// Call heavy object\n";
            s += "			if (oHeavyObject != null)\n";
            s += "				oHeavyObject.setHeight(iVal);\n";
            s += "		}\n";
            s += "		public void setWidth(int iVal)\n";
            s += "		{\n";
            s += "			// Save local\n";
            s += "			Console.WriteLine(\"proxy setWidth called\");\n";
            s += "			iWidth = iVal;\n";
            s += "			// Call heavy object\n";
            s += "			if (oHeavyObject != null)\n";
            s += "				oHeavyObject.setWidth(iVal);\n";
            s += "		}\n";
            s += "\n";
            s += "		public int getHeight()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"proxy getHeight called\");\n";
            // Same cache-then-refresh logic as the C++ getHeight: with no heavy object it returns
            // iHeight as cached, and otherwise it returns and stores heavyClass's value.
            s += "			int res = iHeight;\n";
            s += "			if (oHeavyObject != null)\n";
            s += "			{\n";
            s += "				res = oHeavyObject.getHeight();\n";
            s += "				iHeight = res;\n";
            s += "			}\n";
            s += "			return res;\n";
            s += "		}\n";
            s += "		public int getWidth()\n";
            s += "		{\n";
            s += "			int res = iWidth;\n";
            s += "			Console.WriteLine(\"proxy getWidth called\");\n";
            s += "			if (oHeavyObject != null)\n";
            s += "			{\n";
            s += "				res = oHeavyObject.getWidth();\n";
            s += "				iWidth = res;\n";
            s += "			}\n";
            s += "			return res;\n";
            s += "		}\n";
            s += "\n";
            s += "		// Heavy weight methods\n";
            s += "		public void draw()\n";
            s += "		{\n";
            s += "			Console.WriteLine(\"proxy draw called\");\n";
            s += "			// If never created, create it\n";
            // Same lazy creation as in C++: a null check, construction, copying the cached height
            // and then the width, and finally the draw call.
            s += "			if (oHeavyObject == null)\n";
            s += "			{\n";
            s += "				oHeavyObject = new heavyClass();\n";
            s += "				// Load light values into the heavy object\n";
            s += "				oHeavyObject.setHeight(iHeight);\n";
            s += "				oHeavyObject.setWidth(iWidth);\n";
            s += "			}\n";
            s += "			oHeavyObject.draw();\n";
            s += "		}\n";
            s += "\n";
            // The field is typed as the interface, so the only place proxy names heavyClass is the
            // new heavyClass() inside draw.
            s += "		private baseClass oHeavyObject;\n";
            s += "\n";
            s += "		// Light weight values\n";
            s += "		private int iHeight, iWidth;\n";
            s += "	}\n";
            s += "}\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCSharp(s, 0);

            DoneExplainPage();

            // More details
            CreateExplainPage();
            // Page five isolates draw, the only heavy-weight method and the only place where
            // heavyClass gets created.
            string s7 = "When the 'heavy-weight' methods of 'proxy' are called, "
                + "then this 'light-weight' class creates the 'heavy-weight' "
                + "class and passes the call off.\n"
                + "\n"
                + "When this heavy class is created, it is also setup to contain all the "
                + "values that the 'light-weight' class has.";
            AddDescr1(s7);
            // These lines shorten the listed draw body, so if draw changes in the proxy listings,
            // this snippet and the one on work page five have to change with it.
            AddCodeCpp("void proxy::draw(void)");
            AddCodeCpp("{");
            AddCodeCpp("   if (oHeavyObject == 0) { // If never created, create it");
            AddCodeCpp("      oHeavyObject = new heavyClass();");
            AddCodeCpp("      oHeavyObject->setHeight(iHeight);  // Load light values");
            AddCodeCpp("      oHeavyObject->setWidth(iWidth);");
            AddCodeCpp("   }");
            AddCodeCpp("   oHeavyObject->draw();");
            AddCodeCpp("}");
            AddCodeCSharp("public void draw()");
            AddCodeCSharp("{");
            AddCodeCSharp("   if (oHeavyObject == null) { // If never created, create it");
            AddCodeCSharp("      oHeavyObject = new heavyClass();");
            AddCodeCSharp("      oHeavyObject.setHeight(iHeight);  // Load light values");
            AddCodeCSharp("      oHeavyObject.setWidth(iWidth);");
            AddCodeCSharp("   }");
            AddCodeCSharp("   oHeavyObject.draw();");
            AddCodeCSharp("}");
            DoneExplainPage();
            
            // More details
            CreateExplainPage();
            // Page six is prose only, with no snippets and no listings, and it ends on the same
            // mnemonic as _what.
            string s10 = "The proxy class simply handles all the calls it can without "
                + "loading and executing the 'heavy-weight' object.\n"
                + "\n"
                + "This is very useful if the heavy object takes a long time to setup and "
                + "get started, and if that object may not be fully used at this time.\n"
                + "\n"
                + "Proxy - Prefix light";
            AddDescr1(s10);
            DoneExplainPage();

            CreateExplainPage();
            // Page seven pairs short main outlines with full C++ and C# test programs. The leading
            // "* " is part of the shown text.
            string s8 = "* Now we create a small test fragment so we can walk through the ";
            s8 += "pattern to see how it works.";
            AddDescr1(s8);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            s = "\n";
            s += "#include <stdio.h>\n";
            s += "#include <TCHAR.h>\n";
            s += "\n";
            s += "#include \"proxy.h\"\n";
            s += "\n";
            s += "using namespace Patterns;\n";
            s += "\n";
            // Trace of the listed program: setWidth(10) and setHeight(10) fill only the proxy
            // cache, and the first getHeight returns 10 from it. draw then creates heavyClass,
            // passes it height 10 and width 10 and calls its draw, and the second getHeight asks
            // heavyClass, gets 10 and stores it back.
            s += "int _tmain(int argc, _TCHAR* argv[])\n";
            s += "{\n";
            // The program includes only proxy.h, since heavyClass.h is pulled in by proxy.cpp, so
            // main never names heavyClass itself.
            s += "	proxy *myProxy = NULL;\n";
            s += "\n";
            s += "	// Create the proxy object.\n";
            s += "	// Heavy object is not created yet.\n";
            s += "	myProxy = new proxy();\n";
            s += "\n";
            s += "	// Light call, handled by proxy without heavy object\n";
            s += "	myProxy->setWidth(10);\n";
            s += "	myProxy->setHeight(10);\n";
            s += "\n";
            s += "	int iVal;\n";
            s += "	// Light call, handled by proxy without heavy object\n";
            s += "	iVal = myProxy->getHeight();\n";
            s += "\n";
            s += "	// Heavy call, that will cause the proxy to create\n";
            s += "	// the heavy object and set it up with all info from\n";
            s += "	// previous light calls.\n";
            s += "	myProxy->draw();\n";
            s += "\n";
            s += "	// Previous light call, not goes also to heavy object\n";
            s += "	// since it exists now.\n";
            s += "	iVal = myProxy->getHeight();\n";
            s += "\n";
            s += "	// Wait for user to signal they are done\n";
            s += "	printf(\"\\nPress an key to quit...\");\n";
            s += "	getchar();\n";
            s += "	return 0;\n";
            s += "}\n";
            s += "\n";
            AddSrcCpp(s, 0);

            s = "\n";
            s += "using System;\n";
            s += "using System.Collections.Generic;\n";
            s += "using System.Linq;\n";
            s += "using System.Text;\n";
            s += "\n";
            s += "using Patterns;\n";
            s += "\n";
            // The C# test program sits in its own namespace and imports Patterns, as the C++
            // program does with using namespace.
            s += "namespace App_Proxy\n";
            s += "{\n";
            s += "	class Program\n";
            s += "	{\n";
            s += "		static void Main(string[] args)\n";
            s += "		{\n";
            s += "			proxy myProxy = null;\n";
            s += "\n";
            s += "			// Create the proxy object.\n";
            s += "			// Heavy object is not created yet.\n";
            s += "			myProxy = new proxy();\n";
            s += "\n";
            s += "			// Light call, handled by proxy without heavy object\n";
            s += "			myProxy.setWidth(10);\n";
            s += "			myProxy.setHeight(10);\n";
            s += "\n";
            s += "			int iVal;\n";
            s += "			// Light call, handled by proxy without heavy object\n";
            s += "			iVal = myProxy.getHeight();\n";
            s += "\n";
            s += "			// Heavy call, that will cause the proxy to create\n";
            s += "			// the heavy object and set it up with all info from\n";
            s += "			// previous light calls.\n";
            s += "			myProxy.draw();\n";
            s += "\n";
            s += "			// Previous light call, not goes also to heavy object\n";
            s += "			// since it exists now.\n";
            s += "			iVal = myProxy.getHeight();\n";
            s += "\n";
            s += "			// Wait for user to signal they are done\n";
            // Console.ReadKey keeps the console open until a key is pressed, as getchar does in
            // the C++ version.
            s += "			Console.Write(\"\\nPress an key to quit... \");\n";
            s += "			Console.ReadKey();\n";
            s += "		}\n";
            s += "	}\n";
            s += "}\n";
            s += "\n";
            s += "// ==========================================\n";
            AddSrcCSharp(s, 0);
            DoneExplainPage();
        }

        /// <summary>
        /// Builds seven work pages that replay the test program one step at a time: creation, two
        /// setters, a cached getHeight, draw, draw's inner steps, a getHeight after creation, and
        /// the expected console output.
        /// </summary>
        private void MakeWatchPages()
        {
            // Set to 0 for the same reason as _iNumExplainSteps, since the constructor adds this
            // counter into _NumOfSteps after this method returns.
            _iNumWatchSteps = 0;
            // Work pages are opened and closed in strict pairs with CreateWorkPage and
            // DoneWorkPage, like the explain pages.
            CreateWorkPage();
            // Several AddDescr1 calls on one page build a single description piece by piece, and
            // the "\n\n" after the heading leaves a blank line under it.
            AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
            AddDescr1("First we define the proxy object.\n\n");
            AddDescr1("Creating this object makes this very light weight object, the heavy weight ");
            AddDescr1("is not created because it is not used yet.");
            // Each work page gives both languages the lines for its step, with -> and 0 in C++
            // where C# uses . and null.
            AddCodeCpp("proxy	*myProxy = 0;");
            AddCodeCpp(" ");
            AddCodeCpp("// Create the 'proxy' object. Heavy object is not created yet");
            AddCodeCpp("myProxy = new proxy();");
            AddCodeCSharp("proxy	myProxy = null;");
            AddCodeCSharp(" ");
            AddCodeCSharp("// Create the 'proxy' object. Heavy object is not created yet");
            AddCodeCSharp("myProxy = new proxy();");
            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("Now we make some light weight calls, you can walk into them and see that the ");
            AddDescr1("heavy weight object is still not created yet.");
            AddCodeCpp("// Light call that 'proxy' handled without heavy object");
            AddCodeCpp("myProxy->setWidth(10);");
            AddCodeCpp("// Light call that 'proxy' handled without heavy object");
            // After these two calls only the proxy holds the values, because oHeavyObject is still
            // 0 and neither setter forwards anything.
            AddCodeCpp("myProxy->setHeight(20);");
            AddCodeCSharp("// Light call that 'proxy' handled without heavy object");
            AddCodeCSharp("myProxy.setWidth(10);");
            AddCodeCSharp("// Light call that 'proxy' handled without heavy object");
            AddCodeCSharp("myProxy.setHeight(20);");
            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("We can get some light weight status, you can walk into them and see that the ");
            AddDescr1("heavy weight object is still not created yet.");
            AddCodeCpp("// Light call that 'proxy' handled without heavy object");
            // The C++ list has a comment line that the C# list lacks, so the two snippet lists on
            // one page can differ in length.
            AddCodeCpp("iVal = myProxy->getHeight();");
            AddCodeCSharp("iVal = myProxy.getHeight();");
            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 4\n\n");
            AddDescr1("We can get some light weight status, you can walk into them and see that the ");
            AddDescr1("heavy weight object is still not created yet.");
            AddCodeCpp("// Heavy call that will cause the 'proxy' to create the");
            AddCodeCpp("// heavy object and then set it up with all the previous");
            AddCodeCpp("// light calls.");
            // This is the first call that creates heavyClass, and the next page opens draw to show
            // how it does that.
            AddCodeCpp("myProxy->draw();");
            AddCodeCSharp("myProxy.draw();");
            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 5\n\n");
            AddDescr1("The 'draw' call does more than just create the heavy weight object.\n");
            AddDescr1("This call also sets up the heavy weight object with all the current settings ");
            AddDescr1("that the light weight object has at that time.");
            // Repeats the body of draw from the proxy listings: create once, copy height and then
            // width, then draw.
            AddCodeCpp("if (oHeavyObject == 0)  // If never created, create it");
            AddCodeCpp("{");
            AddCodeCpp("   oHeavyObject = new heavyClass();");
            AddCodeCpp("   oHeavyObject->setHeight(iHeight);  // Load light values");
            AddCodeCpp("   oHeavyObject->setWidth(iWidth);   // Load light values");
            AddCodeCpp("}");
            AddCodeCpp("oHeavyObject->draw();");
            AddCodeCSharp("if (oHeavyObject == null)  // If never created, create it");
            AddCodeCSharp("{");
            AddCodeCSharp("   oHeavyObject = new heavyClass();");
            AddCodeCSharp("   oHeavyObject.setHeight(iHeight);  // Load light values");
            AddCodeCSharp("   oHeavyObject.setWidth(iWidth);   // Load light values");
            AddCodeCSharp("}");
            AddCodeCSharp("oHeavyObject.draw();");
            DoneWorkPage();

            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 6\n\n");
            AddDescr1("A light weight call done after the heavy weight object gets created results in ");
            AddDescr1("Tthe setting being forwarded to the heavy object as well as retained in the light ");
            AddDescr1("weight object.");
            AddCodeCpp("// the heavy object as well as staying in the proxy");
            // Because draw has already run, this getHeight asks the heavy object and re-caches its
            // answer. That is why the results show "heavyClass getHeight called" right after
            // "proxy getHeight called".
            AddCodeCpp("iVal = myProxy->getHeight();");
            AddCodeCSharp("iVal = myProxy.getHeight();");
            DoneWorkPage();

            CreateWorkPage();
            // Output of the C# test program in call order: four proxy lines before draw, then
            // "proxy draw called", the heavyClass constructor, setHeight and setWidth from draw's
            // copying step, heavyClass draw, and last the pair from the second getHeight. A change
            // to the test programs or to the proxy listing changes this order, so this text has to
            // follow it.
            string s9 = "WATCHING IT WORK - results\n"
                + "\n"
                + "proxy constructor called\n"
                + "proxy setWidth called\n"
                + "proxy setHeight called\n"
                + "proxy getHeight called\n"
                + "proxy draw called\n"
                + "heavyClass constructor called\n"
                + "heavyClass setHeight called\n"
                + "heavyClass setWidth called\n"
                + "heavyClass draw called\n"
                + "proxy getHeight called\n"
                + "heavyClass getHeight called\n"
                + "\n"
                + "Press an key to quit...\n"
                + "\n";
            AddDescr1(s9);
            DoneWorkPage();
        }
    }
}
