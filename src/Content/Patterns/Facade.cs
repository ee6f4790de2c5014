/*
 * Builds the Facade lesson of a pattern tutor. The constructor fills the header, tool tip, title,
 * summary, rationale and picture fields, calls MakeExplainPages and then MakeWatchPages, and
 * finally sums their step counters into _NumOfSteps. MakeExplainPages walks through nine explain
 * pages. They introduce two large sample classes and then a facade class that forwards a chosen
 * subset of their methods. Each page carries description text and short C++ and C# snippets, and
 * most also carry full source listings kept as strings. MakeWatchPages adds three pages that trace
 * creating a facade, calling two forwarded methods and the resulting console output.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.TextFormatting;

namespace PatternExpert
{
	namespace Content
	{
		namespace Patterns
		{
			/// <summary>
			/// Lesson for the Facade pattern. It declares no fields of its own: the text fields,
			/// counters and page-building calls it uses are all inherited from PatternBase.
			/// </summary>
			class Facade : PatternBase
			{
				/// <summary>
				/// Sets the text fields, builds the pages, and computes _NumOfSteps last. The sum
				/// reads the two counters that the page builders reset, so placing it above the
				/// builder calls would read them before the builders set them. The fixed 2 stands
				/// for the extra pages named in the comment above the sum. Suppose each explain and
				/// watch page counted as one step: the nine explain pages and three watch pages
				/// built here would then give 2 + 9 + 3 = 14.
				/// </summary>
				public Facade()
				{
					// part of the f(pattern) pick list
					_Header 	= "Facade";

					// tool tip
					_ToolTip 	= "Pattern: Facade - Simplify programming APIs by showing relavent ones and hiding all unused ones.";

					// Explain Page: Title
					_title 		= "Facade";

					// Explain Page: text just under the title
					// What this pattern is about
					_what 		= "Facade - Only show us what we use.";

					// Explain Page: shows up in italic just under the 'what'
					// The main idea of this pattern
					_phrase 	= "Simplify programming APIs by only showing relavent ones and hiding all unused ones.";

					// Explain Page: bullet point text describing what this pattern does,
					//               and reasons for using it to solve problems.
					_why 		=
                        "Facade is used to lower the learning curve for programmers that need to use " +
                        "some complex objects and APIs.\n" +
                        "It helps improve productivity by hiding the APIs of a large and complex system " +
                        "and only showing a subset of them that are needed for a new usage of the system.\n" +
                        "\n" +
                        "Say we have a large and complex sound system.  We might have APIs for playing " +
                        "sounds, recording sounds, mixing, doing special effects, searching for music " +
                        "files locally and on the network.\n" +
                        "\n" +
                        "Now, say we have some new programmers that want to use our system only to play " +
                        "back a few sounds.\n" +
                        "\n" +
                        "We can build a 'facade' class for them and it will accomplish the following:\n" +
                        "\n" +
                        "1) Show them only the simplest 'play sound' calls.\n" +
                        "\n" +
                        "2) Keep them from exceeding their task and adding unnecessary complication to " +
                        "a simple job by using parts of the sound system not really needed.";

                    // small picture used for Overview
					//     should be a PNG file in the PatternExpert/Resources directory,
					// and then added to the PatternExpert/Properties/Resources.resx file
					_Picture 	= Properties.Resources.Facade;

					MakeExplainPages();		// Step by step to create the code
					MakeWatchPages();		// Step by step to execute the code, and watch it work

					// Explain Page ticks for '==', Header and final Overview pages
					// Watch Page for '==' and Header pages,
					//            and enough ticks for all the executable code and test code
					//                       lines   for c++ and C# versions.
					_NumOfSteps =
						2 + _iNumExplainSteps + _iNumWatchSteps;
				}

				/// <summary>
				/// Builds nine explain pages in a fixed order, each opened by CreateExplainPage and
				/// closed by DoneExplainPage, with the Add calls between a pair supplying that
				/// page. The order is: first complex class, second complex class, facade skeleton,
				/// facade with the first class's subset, facade with both subsets, its private
				/// fields, call forwarding, a summary, and the test program. Reordering the blocks
				/// reorders the lesson.
				/// </summary>
				private void MakeExplainPages()
				{
					// Reset here so the value the constructor reads after this method returns does
					// not carry over anything from earlier state.
					_iNumExplainSteps = 0;

					// create new Page
					CreateExplainPage();

					// Add Paragraph
					AddClass("firstComplexAPI");

					// Description for the first sample class. The snippets that follow show only
					// an outline, with '...' in place of the bulk, while the full listings come
					// later through strText.
					string strDoc1 =
                        "Let's start off with an existing very large and complex set of APIs, " +
                        "as defined in the 'firstComplexAPI' class.\n" +
                        "\n" +
                        "For this example we will say it has methods named 'methodA' to 'methodE'.\n";
					AddDescr1(strDoc1);

					// The short C++ and C# snippets name only methodA and methodE, with '...'
					// lines standing for methods B to D that the full listings spell out.
					AddCodeCpp("class firstComplexAPI");
					AddCodeCpp("{");
					AddCodeCpp("public:");
					AddCodeCpp("...");
					AddCodeCpp("  void methodA(void);");
					AddCodeCpp("...");
					AddCodeCpp("  void methodE(void);");

					AddCodeCSharp("public class firstComplexAPI");
					AddCodeCSharp("{");
					AddCodeCSharp("...");
					AddCodeCSharp("  public void methodA() ...");
					AddCodeCSharp("...");
					AddCodeCSharp("  public void methodE() ...");

					// Added to the C++ snippet after the C# lines, so the C++ outline ends with
					// '...' rather than a closing brace. Neither snippet shows its closing brace.
					AddCodeCpp("...");
					
					// Header block shared by this class's listings. It is built once and spliced
					// into the .h, .cpp and .cs sections, so a change here shows in all three.
					string strInfo =
						"// Pattern: Facade\n" +
						"// Object: firstComplexAPI\n" +
						"// Purpose: Sample of an existing complex API\n" +
						"// Relationships: Base class, so none.\n" +
						"// Methods:\n";
					
						// The method list is appended separately and names only A and E, with
						// '...' for the rest, even though the listings define all five methods.
						strInfo +=
						"//     methodA - Sample method of complex API\n" +
						"//     ...\n" +
						"//     methodE - Sample method of complex API\n";

					// Full C++ listing held as one string, with the header and the .cpp body
					// joined by a separator line. Inside the string, \\n becomes the two
					// characters backslash and n, so the emitted printf keeps its own newline
					// escape, while a plain \n ends each listing line. Each constructor,
					// destructor and method prints its class and member name.
					string strText =
						"\n" +
						"#pragma once\n" +
						"// File: firstComplexAPI.h\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"class firstComplexAPI\n" +
						"{\n" +
						"public:\n" +
						"	firstComplexAPI(void);\n" +
						"	~firstComplexAPI(void);\n" +
						"\n" +
						"	void methodA(void);\n" +
						"	void methodB(void);\n" +
						"	void methodC(void);\n" +
						"	void methodD(void);\n" +
						"	void methodE(void);\n" +
						"};\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n" +
						"\n" +
						"#include <stdio.h>\n" +
						"\n" +
						"// File: firstComplexAPI.cpp\n" +
						strInfo +
						"\n" +
						"#include \"firstComplexAPI.h\"\n" +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"firstComplexAPI::firstComplexAPI(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - constructor\\n\");\n" +
						"}\n" +
						"\n" +
						"firstComplexAPI::~firstComplexAPI(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - destructor\\n\");\n" +
						"}\n" +
						"\n" +
						"void firstComplexAPI::methodA(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - methodA\\n\");\n" +
						"}\n" +
						"\n" +
						"void firstComplexAPI::methodB(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - methodB\\n\");\n" +
						"}\n" +
						"\n" +
						"void firstComplexAPI::methodC(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - methodC\\n\");\n" +
						"}\n" +
						"\n" +
						"void firstComplexAPI::methodD(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - methodD\\n\");\n" +
						"}\n" +
						"\n" +
						"void firstComplexAPI::methodE(void)\n" +
						"{\n" +
						"	printf(\"firstComplexAPI - methodE\\n\");\n" +
						"}\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n"
					;
					// The second argument is 0 here and in every other full listing except the two
					// C# facade listings on the fourth and fifth pages, which pass 3.
					AddSrcCpp(strText, 0);

					// strText is reused for the C# listing of the same class. It carries the same
					// strInfo header and has one Console.WriteLine per member. Unlike the C++
					// listing, it has no destructor.
					strText =
						"\n" +
						"using System;\n" +
						"\n" +
						"// File: firstComplexAPI.cs\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"	public class firstComplexAPI\n" +
						"	{\n" +
						"		public firstComplexAPI()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI constructor called\");\n" +
						"		}\n" +
						"\n" +
						"		public void methodA()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI.methodA called\");\n" +
						"		}\n" +
						"		public void methodB()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI.methodB called\");\n" +
						"		}\n" +
						"		public void methodC()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI.methodC called\");\n" +
						"		}\n" +
						"		public void methodD()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI.methodD called\");\n" +
						"		}\n" +
						"		public void methodE()\n" +
						"		{\n" +
						"			Console.WriteLine(\"firstComplexAPI.methodE called\");\n" +
						"		}\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"//==========================================\n"
					;
					AddSrcCSharp(strText, 0);

					// Ends the first page. Everything from the next CreateExplainPage on belongs
					// to the second class.
					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// The second page mirrors the first for anotherComplexAPI, with method1 to
					// method5. The locals strDoc1, strInfo and strText are overwritten rather than
					// redeclared.
					AddClass("anotherComplexAPI");

					strDoc1 =
						"Let's say we also have another existing very large and complex set of APIs, " +
						"as defined in the 'anotherComplexAPI' class.\n" +
						"\n" +
						"For this example we will say it has methods named 'method1' to 'method5'.\n";
					AddDescr1(strDoc1);

					AddCodeCpp("class anotherComplexAPI");
					AddCodeCpp("{");
					AddCodeCpp("public:");
					AddCodeCpp("...");
					AddCodeCpp("  void method1(void);");
					AddCodeCpp("...");
					AddCodeCpp("  void method5(void);");

					AddCodeCSharp("public class anotherComplexAPI");
					AddCodeCSharp("{");
					AddCodeCSharp("...");
					AddCodeCSharp("  public void method1() ...");
					AddCodeCSharp("...");
					AddCodeCSharp("  public void method5() ...");

					AddCodeCpp("...");

                    // Rebuilt with = rather than +=, so nothing from the first class's header
                    // block carries over.
                    strInfo =
                        "// Pattern: Facade\n" +
                        "// File: anotherComplexAPI.h\n" +
                        "// Object: anotherComplexAPI\n" +
                        "// Purpose: Sample of another existing complex API\n" +
                        "// Relationships: Base class, so none.\n" +
                        "// Methods:\n";

                        strInfo +=
                        "//     method1 - Sample method of complex API\n" +
                        "//     ...\n" +
                        "//     method5 - Sample method of complex API\n";

					// Same layout as the first C++ listing: header, separator, then the .cpp body
					// with a printf in the constructor, the destructor and each method.
					strText =
						"\n" +
						"#pragma once\n" +
						"// File: anotherComplexAPI.h\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"class anotherComplexAPI\n" +
						"{\n" +
						"public:\n" +
						"	anotherComplexAPI(void);\n" +
						"	~anotherComplexAPI(void);\n" +
						"\n" +
						"	void method1(void);\n" +
						"	void method2(void);\n" +
						"	void method3(void);\n" +
						"	void method4(void);\n" +
						"	void method5(void);\n" +
						"};\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n" +
						"\n" +
						"#include <stdio.h>\n" +
						"\n" +
						"// File: anotherComplexAPI.cpp\n" +
						strInfo +
						"\n" +
						"#include \"anotherComplexAPI.h\"\n" +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"anotherComplexAPI::anotherComplexAPI(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - constructor\\n\");\n" +
						"}\n" +
						"\n" +
						"anotherComplexAPI::~anotherComplexAPI(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - destructor\\n\");\n" +
						"}\n" +
						"\n" +
						"void anotherComplexAPI::method1(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - method1\\n\");\n" +
						"}\n" +
						"\n" +
						"void anotherComplexAPI::method2(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - method2\\n\");\n" +
						"}\n" +
						"\n" +
						"void anotherComplexAPI::method3(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - method3\\n\");\n" +
						"}\n" +
						"\n" +
						"void anotherComplexAPI::method4(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - method4\\n\");\n" +
						"}\n" +
						"\n" +
						"void anotherComplexAPI::method5(void)\n" +
						"{\n" +
						"	printf(\"anotherComplexAPI - method5\\n\");\n" +
						"}\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n"
					;
					AddSrcCpp(strText, 0);

					// C# counterpart with one Console.WriteLine per member. Lines such as
					// 'anotherComplexAPI.method2 called' are the ones quoted on the final watch
					// page.
					strText =
						"\n" +
						"using System;\n" +
						"\n" +
						"// File: anotherComplexAPI.cs\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"	public class anotherComplexAPI\n" +
						"	{\n" +
						"		public anotherComplexAPI()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI constructor called\");\n" +
						"		}\n" +
						"\n" +
						"		public void method1()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI.method1 called\");\n" +
						"		}\n" +
						"		public void method2()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI.method2 called\");\n" +
						"		}\n" +
						"		public void method3()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI.method3 called\");\n" +
						"		}\n" +
						"		public void method4()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI.method4 called\");\n" +
						"		}\n" +
						"		public void method5()\n" +
						"		{\n" +
						"			Console.WriteLine(\"anotherComplexAPI.method5 called\");\n" +
						"		}\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"// ==========================================\n"
					;
					AddSrcCSharp(strText, 0);


					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// The third page introduces the facade itself. Its C++ listing is already
					// complete, while its C# listing is only a constructor; the next two pages
					// grow the C# version step by step.
					AddClass("facade");

					strDoc1 =
						"We will now create a new 'facade' class.\n" +
						"\n" +
						"We will be creating a subset of the two complex APIs in this class.\n";
					AddDescr1(strDoc1);

					// The snippets show only the opening of the class and its constructor. The
					// forwarded methods appear on later pages.
					AddCodeCpp("class facade");
					AddCodeCpp("{");
					AddCodeCpp("public:");
					AddCodeCpp("   facade(void);");

					AddCodeCSharp("public class facade");
					AddCodeCSharp("{");
					AddCodeCSharp("   public facade() ...");

					// Header for the facade. Its list names methodA, methodB and methodE from the
					// first class and method1 and method2 from the second, the same subset the C++
					// listing forwards.
					strInfo =
						"// Pattern: Facade\n" +
						"// Object: facade\n" +
						"// Purpose: Class to only allow the caller to see specific\n" +
						"//    methods from more complex API sets.\n" +
						"// Relationships: Base, so none.\n" +
						"// Methods:\n" +
						"//     We only provide a proxy interface for the API methods\n" +
						"//     from the complex APIs that we want the caller to see.\n";
					;
						// The trailing empty string is needed because the comment line sits
						// between the last + and the semicolon. Without an operand after that +,
						// the expression would not compile.
						strInfo +=
						"//     methodA - Sample method of complex API\n" +
						"//     methodB - Sample method of complex API\n" +
						"//     methodE - Sample method of complex API\n" +
						"//     method1 - Sample method of complex API\n" +
						"//     method2 - Sample method of complex API\n" +
						// leave off 3, 4, 5
						"";

					// Full C++ facade. The header includes both class headers and holds one
					// pointer to each. The constructor creates both objects with new and the
					// destructor deletes them, so the facade owns them. Each exposed method prints
					// its own line and then calls the same-named method on the matching object.
					// methodC, methodD and method3 to method5 have no facade counterpart, so a
					// caller of the facade cannot reach them.
					strText =
						"\n" +
						"#pragma once\n" +
						"// File: facade.h\n" +
						strInfo +
						"\n" +
						"#include \"firstComplexAPI.h\"\n" +
						"#include \"anotherComplexAPI.h\"\n" +
						"\n" +
						"// GOAL - simplify, simplify\n" +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"class facade\n" +
						"{\n" +
						"public:\n" +
						"	facade(void);\n" +
						"	~facade(void);\n" +
						"\n" +
						"	// From  firstComplexAPI\n" +
						"	void methodA(void);\n" +
						"	void methodB(void);\n" +
						"	// C and D are not needed for simple clients\n" +
						"	void methodE(void);\n" +
						"\n" +
						"	// From anotherComplexAPI\n" +
						"	void method1(void);\n" +
						"	void method2(void);\n" +
						"	// 3, 4, 5 are not needed for simple clients\n" +
						"\n" +
						"private:\n" +
						"	firstComplexAPI *oOne;\n" +
						"	anotherComplexAPI *oTwo;\n" +
						"};\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n" +
						"\n" +
						"#include <stdio.h>\n" +
						"\n" +
						"// File: facade.cpp\n" +
						strInfo +
						"\n" +
						"#include \"facade.h\"\n" +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"facade::facade(void)\n" +
						"{\n" +
						"	printf(\"facade - constructor\\n\");\n" +
						"	oOne = new firstComplexAPI();\n" +
						"	oTwo = new anotherComplexAPI();\n" +
						"}\n" +
						"\n" +
						"facade::~facade(void)\n" +
						"{\n" +
						"	printf(\"facade - destructor\\n\");\n" +
						"	delete oOne;\n" +
						"	delete oTwo;\n" +
						"}\n" +
						"\n" +
						"// From  subSystemOne\n" +
						"void facade::methodA(void)\n" +
						"{\n" +
						"	printf(\"facade - methodA\\n\");\n" +
						"	oOne->methodA();\n" +
						"}\n" +
						"\n" +
						"void facade::methodB(void)\n" +
						"{\n" +
						"	printf(\"facade - methodB\\n\");\n" +
						"	oOne->methodB();\n" +
						"}\n" +
						"\n" +
						"// C and D are not needed for simple clients\n" +
						"\n" +
						"void facade::methodE(void)\n" +
						"{\n" +
						"	printf(\"facade - methodE\\n\");\n" +
						"	oOne->methodE();\n" +
						"}\n" +
						"\n" +
						"// From  subSystemTwo\n" +
						"\n" +
						"void facade::method1(void)\n" +
						"{\n" +
						"	printf(\"facade - method1\\n\");\n" +
						"	oTwo->method1();\n" +
						"}\n" +
						"\n" +
						"void facade::method2(void)\n" +
						"{\n" +
						"	printf(\"facade - method2\\n\");\n" +
						"	oTwo->method2();\n" +
						"}\n" +
						"\n" +
						"// 3, 4, 5 are not needed for simple clients\n" +
						"\n" +
						"} // namespace Patterns\n" +
						"\n" +
						"// ==========================================\n" +
						""
					;
					AddSrcCpp(strText, 0);

					// C# skeleton with only a constructor that prints its line. It has no fields
					// or forwarding methods yet.
					strText =
						"\n" +
						"using System;\n" +
						"\n" +
						"// File: facade.cs\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"	public class facade\n" +
						"	{\n" +
						"		public facade()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade constructor called\");\n" +
						"		}\n" +
						"\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"//==========================================\n" +
						""
					;
					AddSrcCSharp(strText, 0);

					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// The fourth page adds the first class's subset. The C# listing now creates a
					// firstComplexAPI in the constructor and forwards methodA, methodB and methodE
					// to it.
					strDoc1 =
						"We add only the methods from 'firstComplexAPI' that we want to make available to our callers. The others we do not include in this class.\n" +
						"\n" +
						"Note that we did not include 'methodC' or 'methodD', because the user of this class will not need them and should not see them.";
					AddDescr1(strDoc1);

					AddCodeCpp("   // From  firstComplexAPI");
					AddCodeCpp("   void methodA(void);");
					AddCodeCpp("   void methodB(void);");
					AddCodeCpp("   void methodE(void);");

					AddCodeCSharp("   public void methodA(void) ...");
					AddCodeCSharp("   public void methodB(void) ...");
					AddCodeCSharp("   public void methodE(void) ...");


					// Rebuilt for this stage, so its method list names only the three methods the
					// listing below defines.
					strInfo =
						"// Pattern: Facade\n" +
						"// Object: facade\n" +
						"// Purpose: Class to only allow the caller to see specific\n" +
						"//    methods from more complex API sets.\n" +
						"// Relationships: Base class, so none.\n" +
						"// Methods:\n" +
						"//     We only provide a proxy interface for the API methods\n" +
						"//     from the complex APIs that we want the caller to see.\n";
						strInfo +=
						"//     methodA - Sample method of complex API\n" +
						"//     methodB - Sample method of complex API\n" +
						"//     methodE - Sample method of complex API\n";

					// Each forwarding method writes 'facade.<name> called' before calling through.
					// In a run, the facade's line therefore comes before the wrapped class's line
					// for every forwarded call.
					strText =
						"\n" +
						"using System;\n" +
						"\n" +
						"// File: facade.cs\n" +
						strInfo +
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"	public class facade\n" +
						"	{\n" +
						"		public facade()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade constructor called\");\n" +
						"			oFirst = new firstComplexAPI();\n" +
						"		}\n" +
						"\n" +
						"		// From  firstComplexAPI\n" +
						"		public void methodA()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodA called\");\n" +
						"			oFirst.methodA();\n" +
						"		}\n" +
						"		public void methodB()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodB called\");\n" +
						"			oFirst.methodB();\n" +
						"		}\n" +
						"		// C and D are not needed for simple clients\n" +
						"		public void methodE()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodE called\");\n" +
						"			oFirst.methodE();\n" +
						"		}\n" +
						"\n" +
						"		private firstComplexAPI	oFirst;\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"//==========================================\n" +
						""
					;
					// Passes 3 as the second argument, where the earlier listings pass 0. The next
					// page's facade listing does the same.
					AddSrcCSharp(strText, 3);

					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// The fifth page completes the C# facade. Its listing writes the header inline
					// instead of through strInfo, and the list adds method1 and method2 to the
					// earlier three.
					strDoc1 =
						"We add only the methods from 'anotherComplexAPI' that we want to make available to our callers. The others we do not include in this class.\n" +
						"\n" +
						"Note that we did not include 'method3' or 'method4' or 'method5'.";
					AddDescr1(strDoc1);

					AddCodeCpp("   // From  anotherComplexAPI");
					AddCodeCpp("   void method1(void);");
					AddCodeCpp("   void method2(void);");

					AddCodeCSharp("   public void method1(void) ...");
					AddCodeCSharp("   public void method2(void) ...");

					// 'facade' part of file
					strText =
						"\n" +
						"using System;\n" +
						"\n" +
						"// Pattern: Facade\n" +
						"// File: facade.cs\n" +
						"// Object: facade\n" +
						"// Purpose: Class to only allow the caller to see specific\n" +
						"//    methods from more complex API sets.\n" +
						"// Relationships: Base class, so none.\n" +
						"// Methods:\n" +
						"//     We only provide a proxy interface for the API methods\n" +
						"//     from the complex APIs that we want the caller to see.\n" +
						"//     methodA - Sample method of complex API\n" +
						"//     methodB - Sample method of complex API\n" +
						"//     methodE - Sample method of complex API\n" +
						"//     method1 - Sample method of complex API\n" +
						"//     method2 - Sample method of complex API\n" +
						// leave off 3, 4, 5
						"\n" +
						"namespace Patterns\n" +
						"{\n" +
						"\n" +
						"	public class facade\n" +
						"	{\n" +
						"		public facade()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade constructor called\");\n" +
						"			oFirst = new firstComplexAPI();\n" +
						"			oAnother = new anotherComplexAPI();\n" +
						"		}\n" +
						"\n" +
						"		// From  firstComplexAPI\n" +
						"		public void methodA()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodA called\");\n" +
						"			oFirst.methodA();\n" +
						"		}\n" +
						"		public void methodB()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodB called\");\n" +
						"			oFirst.methodB();\n" +
						"		}\n" +
						"		// C and D are not needed for simple clients\n" +
						"		public void methodE()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.methodE called\");\n" +
						"			oFirst.methodE();\n" +
						"		}\n" +
						"\n" +
						"		// From anotherComplexAPI\n" +
						"		public void method1()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.method1 called\");\n" +
						"			oAnother.method1();\n" +
						"		}\n" +
						"		public void method2()\n" +
						"		{\n" +
						"			Console.WriteLine(\"facade.method2 called\");\n" +
						"			oAnother.method2();\n" +
						"		}\n" +
						"		// 3, 4, 5 are not needed for simple clients\n" +
						"\n" +
						"		private firstComplexAPI	oFirst;\n" +
						"		private anotherComplexAPI oAnother;\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"//==========================================\n" +
						""
					;
					// This full C# listing is the version the watch pages trace. The constructor
					// prints, then creates firstComplexAPI and anotherComplexAPI, whose
					// constructors print in that order. Each call then prints a facade line
					// followed by the wrapped class's line.
					AddSrcCSharp(strText, 3);

					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// The three AddDescr1 calls carry one passage split mid-sentence, so their
					// order, the trailing spaces and the blank-line breaks decide how it reads.
					AddDescr1("In the 'facade' class we also declare private variables to hold the two ");
					AddDescr1("complex objects that we will be forwarding the calls to.\n\n");
					AddDescr1("We will be creating these two objects in the constructor for 'facade'.");

					// Only the private section is shown; the '...' stands for the methods from the
					// previous pages.
					AddCodeCpp("...");
					AddCodeCpp("private:");
					AddCodeCpp("   firstComplexAPI  *oFirst;");
					AddCodeCpp("   anotherComplexAPI  *oAnother;");

					AddCodeCSharp("  private firstComplexAPI oFirst;");
					AddCodeCSharp("  private anotherComplexAPI oAnother;");

					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// Shows one forwarding method as the model for the rest. The snippets leave
					// out the print line that the full listings place before each forwarded call.
					AddDescr1("For each method call in 'facade', we will simply forward the call to ");
					AddDescr1("the corresponding complex class.\n\n");
					AddDescr1("Just remember to pass back all returned values to the caller.");

					AddCodeCpp("// From  firstComplexAPI");
					AddCodeCpp("void facade::methodA(void)");
					AddCodeCpp("{");
					AddCodeCpp("  oFirst->methodA();  // Forward the call");
					AddCodeCpp("}");

					AddCodeCSharp("public void methodA()");
					AddCodeCSharp("{");
					AddCodeCSharp("   oFirst.methodA();  // Forward the call");
					AddCodeCSharp("}");

					DoneExplainPage();

					// create new Page
					CreateExplainPage();

					// Summary page with text only, no snippets or listings. It closes the
					// explanation before the test-program page.
					AddDescr1("A facade is a way to provide a subset of an API in order to keep a new use ");
					AddDescr1("of a complex class limited and simplified.\n\n");
					AddDescr1("The selection of the subset can be grown, cautiously, if the caller requires ");
					AddDescr1("a part of the complex APIs that was not expected originally.\n\n");
					AddDescr1("Facade - Only show us what we use");

					DoneExplainPage();

					// Create new Page
					CreateExplainPage();

					// The last explain page holds the test program. It creates one facade and
					// calls method2 and then methodB, exercising one method from each wrapped
					// class.
					strDoc1 = 
						"* Now we create a small test fragment so we can walk through the " +
						"pattern to see how it works.\n" +
						"\n";
					AddDescr1(strDoc1);

					AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
					AddCodeCpp("{");
					AddCodeCpp("...");
					AddCodeCpp("}");

					AddCodeCSharp("static void Main(string[] args)");
					AddCodeCSharp("{");
					AddCodeCSharp("...");
					AddCodeCSharp("}");

					// C++ test program. It waits on getchar before returning, so the printed trace
					// stays on screen until a key is pressed.
					strText =
                        "\n" +
						"#include <stdio.h>\n" +
						"#include <tchar.h>\n" +
						"\n" +
						"#include \"facade.h\"\n" +
						"\n" +
						"using namespace Patterns;\n" +
						"\n" +
						"int _tmain(int argc, _TCHAR* argv[])\n" +
						"{\n" +
						"	facade *oFacade;\n" +
						"\n" +
						"	// Create facade, it creates what it is covering\n" +
						"	oFacade = new facade();\n" +
						"\n" +
						"	// Call method originally in anotherComplexAPI\n" +
						"	oFacade->method2();\n" +
						"\n" +
						"	// Call method originally in firstComplexAPI\n" +
						"	oFacade->methodB();\n" +
						"\n" +
						"	// Wait for user to signal they are done\n" +
						"	printf(\"\\nPress an key to quit...\");\n" +
						"	getchar();\n" +
						"	return 0;\n" +
						"}\n" +
						"\n"
					;
					AddSrcCpp(strText, 0);

					// C# test program. Its calls and their order match the output quoted on the
					// final watch page, and Console.ReadKey holds the window open at the end.
					strText =
						"\n" +
						"using System;\n" +
						"using System.Collections.Generic;\n" +
						"using System.Linq;\n" +
						"using System.Text;\n" +
						"\n" +
						"using Patterns;\n" +
						"\n" +
						"namespace App_Facade\n" +
						"{\n" +
						"	class Program\n" +
						"	{\n" +
						"		static void Main(string[] args)\n" +
						"		{\n" +
						"			facade oFacade;\n" +
						"\n" +
						"			// Create facade, it creates what it is covering\n" +
						"			oFacade = new facade();\n" +
						"\n" +
						"			// Call methods\n" +
						"			oFacade.method2();\n" +
						"			oFacade.methodB();\n" +
						"\n" +
						"			// Wait for user to signal they are done\n" +
						"			Console.Write(\"\\nPress an key to quit... \");\n" +
						"			Console.ReadKey();\n" +
						"		}\n" +
						"	}\n" +
						"}\n" +
						"\n" +
						"// ==========================================\n" +
						""
					;
					AddSrcCSharp(strText, 0);

					DoneExplainPage();
				}

				/// <summary>
				/// Builds three watch pages, covering creation, calling through the facade, and the
				/// printed result. Each page is a CreateWorkPage and DoneWorkPage pair, and
				/// _iNumWatchSteps is reset first because the constructor adds it into _NumOfSteps.
				/// </summary>
				private void MakeWatchPages()
				{
					// initialize count of such pages
					_iNumWatchSteps = 0;

					// next page
					CreateWorkPage();

					// As on the explain pages, these description fragments join into one passage.
					// Both snippets show the same declaration and construction, with comment lines
					// as part of the displayed code.
					AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
					AddDescr1("We create a 'facade' object, 'oFacade'.\n\n ");
					AddDescr1("In it's constructor, it creates a 'firstComplexAPI' object and a ");
					AddDescr1("'anotherComplexAPI' object in order to pass the calls to them.");

					AddCodeCpp("facade  *oFacade;");
					AddCodeCpp("// We are grouping 2 APIs into this one Facade because to the caller they");
					AddCodeCpp("// will look like they are from a single simple API");
					AddCodeCpp("oFacade = new facade();");

					AddCodeCSharp("facade  oFacade;");
					AddCodeCSharp("// We are grouping 2 APIs into this one Facade because to the caller they");
					AddCodeCSharp("// will look like they are from a single simple API");
					AddCodeCSharp("oFacade = new facade();");

					DoneWorkPage();

					// next page
					CreateWorkPage();

					// The second watch page shows the two calls in the same order as the test
					// program, method2 before methodB.
					AddDescr1("WATCHING IT WORK - step 2\n\n"); 
					AddDescr1("When we call 'facade' methods, it forwards them to the complex API ");
					AddDescr1("object and then returns anything that they pass back.\n\n");
					AddDescr1("The added cost of the relay greatly out weighs the cost of having to ");
					AddDescr1("learn another very large API set, of which we would only use a small amount.");
					
					AddCodeCpp("// Call methods that are originally from  firstComplexAPI");
					AddCodeCpp(   "oFacade->method2();");
					AddCodeCpp(   "oFacade->methodB();");

					AddCodeCSharp("oFacade.method2();");
					AddCodeCSharp("oFacade.methodB();");

					DoneWorkPage();

					// next page
					CreateWorkPage();

					// Expected console output of the C# test program, traced from the listings.
					// The facade constructor prints first, then creates firstComplexAPI and
					// anotherComplexAPI, whose constructors print next. method2 prints the facade
					// line and then anotherComplexAPI.method2, and methodB does the same with
					// firstComplexAPI. The C++ listings print different text, such as 'facade -
					// constructor', so this trace matches only the C# version. Changing any
					// WriteLine text in the listings means changing this string to match.
					string strDoc1 =
						"WATCHING IT WORK - results\n" +
						"\n" +
						"facade constructor called\n" +
						"firstComplexAPI constructor called\n" +
						"anotherComplexAPI constructor called\n" +
						"facade.method2 called\n" +
						"anotherComplexAPI.method2 called\n" +
						"facade.methodB called\n" +
						"firstComplexAPI.methodB called\n" +
                        "\n" +
						"Press an key to quit...\n" +
						"\n";
					AddDescr1(strDoc1);

					DoneWorkPage();
				}
			}
		}
	}
}
