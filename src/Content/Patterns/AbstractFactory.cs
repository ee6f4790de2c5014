/*
 * Builds the tutorial content for the Abstract Factory design pattern. The constructor fills the
 * inherited title, tooltip, summary and picture fields, then runs two builders that add pages
 * through base-class helpers. MakeExplainPages walks a paired C++ and C# example from the IProduct
 * interface, through four products and two factories, to a factory selector. Each of its pages
 * gets a description, a short code excerpt per language and the full generated source files as
 * text. MakeWatchPages then traces one call path, from factory selection to action1, and ends with
 * the console output that path prints. The step total is computed only after both builders have
 * run.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content.Patterns
{
	/// <summary>
	/// AbstractFactory derives from PatternBase and declares no fields of its own. Everything it
	/// sets, meaning the underscore-prefixed text fields, the picture and the step counters,
	/// belongs to the base class. Its only behavior is filling that state once from the
	/// constructor.
	/// </summary>
	class AbstractFactory:PatternBase
	{
		//==========================================================
		
		public AbstractFactory()
		{
			// The display texts are plain literals that do not depend on the pages, so their order
			// among themselves does not matter. _Header and _title hold the same string. _ToolTip
			// and _what share the "Creating families of related objects" sentence behind different
			// prefixes.
			_Header = "Abstract Factory";
			_ToolTip = "Pattern: Abstract Factory - Creating families of related objects.";
			_title = "Abstract Factory";
            _what = "Abstract Factory - Creating families of related objects.";
			_phrase = "Creating families of related objects without knowing their concrete classes.";
            // _why is one string built only from literals, so it is folded into a single constant.
            // The "\n\n" pieces separate paragraphs and "\n\t" indents the example list, so the
            // layout appears only where the displaying control honors newlines and tabs.
            _why = "A 'Factory' is used to keep object creation in a central location. This makes it easy to add new object types that fit well with those produced by a factory. A factory usually creates objects of similar types, not widely separated class types." +
                   "\n\n" + "An example of similar classes in a graphic object factory would be:\n\t Line, rectangle, oval, text, polygon, ...\n\n" +
                   "The 'Abstract' functionality adds the ability to easily switch between two or more implementations or groupings of classes, families.  Using the " +
                   "'Abstract' interface allows the caller to switch between Factories with no changes to the end user of the classes other than connecting to the new Factory.  This acts like any other base class that has the full user functionality defined in it." +
                   "\n\n" + "An example, following the graphic factory above, would be one graphics factory that draws using standard GDI calls on Windows and " +
                   "another factory that uses a custom built graphics library designed for an embedded system." +
                   "\n\n" + "The caller does not have to know which one is currently connected.";

            // The picture comes from the project's generated resources under the name
            // AbstractFactory. Renaming that resource entry changes the generated property name
            // and stops this line from compiling.
            _Picture = PatternExpert.Properties.Resources.AbstractFactory;

			// Explain pages are built before watch pages. Each builder sets its own counter to
			// zero on entry, so calling a builder a second time would restart that counter rather
			// than add to it. The step total below reads both counters, so it has to follow these
			// two calls; placed earlier, it would read the counters before the builders set them.
			MakeExplainPages();
			// MakeWatchPages opens its pages through CreateWorkPage and DoneWorkPage, a different
			// helper pair from the explain pages. It shares no locals with MakeExplainPages, so
			// the two builders are linked only through base-class state and the step total that
			// follows.
			MakeWatchPages();

            // Should be set after explain steps are created
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
		}






        //========================================================
        // Here is where we define what is shown on the Explain pages
		
		private void MakeExplainPages()
		{
			// Lays out 14 explain pages, each bracketed by CreateExplainPage and DoneExplainPage,
			// with the content calls for a page placed between the two. The locals sDescr, hdr,
			// cppSrc and cSharpSrc are reused on every page. Each page starts them with a plain
			// assignment, so text from the previous page never carries over; a page that began
			// with += instead would silently prepend the previous page's content. The counter is
			// zeroed before any page is opened.
			_iNumExplainSteps = 0;
			
            // The first page is introduction only: one description and two source strings, with no
            // AddCodeCpp or AddCodeCSharp excerpt and no AddClass or AddInterface call.
            CreateExplainPage();
            string sDescr = "We will be making an 'Abstract Factory' that " +
                   "selects between using one of two different families of classes.  " +
                   "This can easily select between any number of families, " +
                   "but we will show only two selections." +
                   "\n\nFamily = Factory, in this definition." +
                   "\nProduct = the object that the caller wants from the Factory.";
            // The += continues the same description rather than starting a new one, so both
            // paragraphs reach the page through the single AddDescr1 call below.
            sDescr += "\n\nEach of the families of classes will be created by a Factory class. " +
                "A specific 'factory' outputs specific 'products'. This is the only place that these " +
                "'products' are created, this is a centeralized object creation point." +
                "\n\nSee the 'Factory' pattern for more details on different ways to make Factories. " +
                "This example will use the simple factory pattern.";

            this.AddDescr1(sDescr);
            // On this page each source pane string holds only a rule line and a heading, two lines
            // in all. Later pages use the same "// ====" rule line between the generated files
            // they join into one string, so that line is the delimiter between files throughout.
            string cppSrc = "// ============================================\n";
                   cppSrc += "// Abstract Factory Pattern\n" + "";
            this.AddSrcCpp(cppSrc);
            string cSharpSrc = "// ============================================\n";
                   cSharpSrc += "// Abstract Factory Pattern\n" + "";
            this.AddSrcCSharp(cSharpSrc);
            DoneExplainPage();
            // End of first page



            //--------------------------
            // Next page
            // Define the product base class
            CreateExplainPage();


            // ===========================================================
            AddInterface("IProduct");
            // AddInterface registers the name IProduct for this page. Later pages use AddClass for
            // the concrete types, so interface and class names are registered through different
            // calls.
            sDescr = "Define the product interface class for all products from all factories to support." +
                   "\n" +
                   "\nTo decouple the client from the families and thier products, we define " +
                   "a common interface that the the client will use and all products will support." +
                   "\n" +
                   "This way, we can easily add new 'products' and 'families' without client changes." +
                   "\n" +
                   "\nTo do this, we create a new (base class for C++ and interface for C#), " +
                   "that will be the interface for all 'IProduct' classes that the factory " +
                   "will be creating." +
                   "\n" +
                   "For the example, we also add in some routines that all derived classes will have in common. " +
                   "This would be the common interface the client uses for any created objects.";
            this.AddDescr1(sDescr);

            // AddCodeCpp and AddCodeCSharp take one displayed line per call and form a short
            // excerpt. AddSrcCpp and AddSrcCSharp below take whole generated files as single
            // strings. Nothing links the excerpt to the full text, so the two must be kept
            // consistent by hand. The C++ excerpt gives IProduct pure virtual methods and a
            // virtual destructor, while the C# excerpt is a plain interface with the same two
            // methods.
            this.AddCodeCpp("class IProduct");
            this.AddCodeCpp("{");
            this.AddCodeCpp("public:");
            this.AddCodeCpp("   IProduct(void);");
            this.AddCodeCpp("   virtual ~IProduct(void);");
            this.AddCodeCpp("");
            this.AddCodeCpp("   virtual void action1(void) = 0;");
            this.AddCodeCpp("   virtual void action2(void) = 0;");
            this.AddCodeCpp("};");

            this.AddCodeCSharp("public interface IProduct");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("\tvoid action1(); ");
            this.AddCodeCSharp("\tvoid action2(); ");
            this.AddCodeCSharp("}"); 						 
						


            // Fill comment header with the proper info
            string hdr = 
                "// Pattern: Abstract Factory\n" + 
                "// Object: IProduct\n" +
                "// Purpose: Provide an abstract interface for all created product objects\n" +
                "// that the factory will be creating.\n" +
                "// Relationships: Base, so none.\n" + 
                "// Methods:" + "\n" +
                "//     action1 - Example method\n" +
                "//     action2 - Example method\n"
                ;


            // Add the class definition to the source
            cppSrc = "#pragma once\n";
            // hdr is spliced into each generated file right after its "// File:" line. The .h,
            // .cpp and .cs texts of one type therefore share the same header block, and changing
            // hdr changes all of them at once.
            cppSrc +="\n" +
                "// File: IProduct.h\n" + hdr +
                "\n" +
                "namespace Patterns" + "\n" +
                "{" + "\n" +
                "\n" +
                "class IProduct" + "\n" +
                "{" + "\n" +
                "public:" + "\n" +
                "\t" + "IProduct(void);" + "\n" +
                "\t" + "virtual ~IProduct(void);" + "\n" +
                "\n" +
                "\t" + "virtual void action1(void) = 0;" + "\n" +
                "\t" + "virtual void action2(void) = 0;" + "\n" +
                "};" + "\n" +
                "\n" +
                "} // namespace Patterns" + "\n" +
                "";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // The IProduct.cpp text follows a rule line in the same string, so one AddSrcCpp call
            // carries both the header file and the implementation file. Inside the generated
            // printf calls the source spells \\n. That way the emitted C++ contains the
            // two-character escape \n, not a raw line break that would split the generated string
            // literal.
            cppSrc += "" +"\n" +
                "#include <stdio.h>" + "\n" +
                "#include \"IProduct.h\"" + "\n" +
                "" + "\n" +
                "// File: IProduct.cpp" + "\n" +
                hdr +
                "\n" +
                "namespace Patterns" + "\n" +
                "{" + "\n" +
                "IProduct::IProduct(void)" + "\n" +
                "{" + "\n" +
                "\t" + "printf(\"IProduct constructor called\\n\");" + "\n" +
                "}" + "\n" +
                "\n" +
                "IProduct::~IProduct(void)" + "\n" +
                "{" + "\n" +
                "\tprintf(\"IProduct destructor called\\n\");" + "\n" +
                "}" + "\n" +
                "\n" +
                "} // namespace Patterns" + "\n";
                cppSrc += "\n";    // Add an empty line to keep tabs separated
            cppSrc += "// ==========================================\n";
            // The whole C++ text for the page, header then implementation, goes through this
            // single call, so the two files arrive as one string separated only by the rule lines.
            this.AddSrcCpp(cppSrc);

            // The C# version is only the interface with its header. The C++ version also needs a
            // .cpp file, to define the printing constructor and destructor of IProduct.
            cSharpSrc = "" + "\n" +
                "// File: IProduct.cs" + "\n" +
                hdr +
                "\n" +
                "namespace Patterns" + "\n" +
                "{" + "\n" +
                "\n" +
                "\tpublic interface IProduct" + "\n" +
                "\t{" + "\n" +
                "\t\tvoid action1();" + "\n" +
                "\t\tvoid action2();" + "\n" +
                "\t}" + "\n" +
                "\n" +
                "}" + "\n" +
                "";
            cSharpSrc += "\n";    // Add an empty line to keep tabs separated
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);

            DoneExplainPage();
			// End of second page
			
			
			
			
			
			
			//--------------------------
			// Third page                 
			// Define the product classes
			CreateExplainPage();

            // Page three registers and fully shows only product1Factory1. The other three products
            // come on the next page, which reuses this same layout for each of them.
            AddClass("product1Factory1");
			sDescr = "Define two products each for two separate factories." +
					"\n" +
                    "\nproduct1Factory1 and product2Factory1 will be from one factory, while " +
                    "product1Factory2 and product2Factory2 will be from the other factory." +
					"\n" +
                    "\nWe use the interface class, IProduct, " +
					"to create all the products that we will want our Factory to " +
					"create. " +
					"\nThis will be a class that the client will be using, after getting it from this " +
                    "abstract factory.  This means it will calling the common interfaces that are defined " +
                    "by IProduct, so we add support for these routines too."
					;
			this.AddDescr1(sDescr);
						
			this.AddCodeCpp("class product1Factory1 : public IProduct;");
			this.AddCodeCpp("{");
			this.AddCodeCpp("...");
			this.AddCodeCpp("};");

            // The C# excerpt leaves out the constructor and methods; only the full source string
            // below shows them.
            this.AddCodeCSharp("public class product1Factory1 : IProduct");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("...");
			this.AddCodeCSharp("}");



			// C++ comment header 
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: product1Factory1\n" +
				"// Purpose: Product object that a factory will produce.\n" +
				"// Relationships: Uses IProduct.\n" +
				"// Methods:\n" +
				"//     action1 - Example method\n" +
				"//     action2 - Example method\n"
				;
				

			// Add the class definition to the source
			cppSrc = "#pragma once\n";
			// The product header includes IProduct.h ahead of its own file header block because
			// the class derives from IProduct. The .cpp half includes only stdio.h, for printf,
			// and its own header.
			cppSrc += "#include \"IProduct.h\"" + "\n";
			cppSrc += "\n" +
				"// File: product1Factory1.h\n" + 
				hdr + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class product1Factory1 : public IProduct" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "product1Factory1(void); // Constructor" + "\n" +
				"\t" + "~product1Factory1(void); // Destructor" + "\n" +
				"\n" +
				"\t" + "void action1(void);" + "\n" +
				"\t" + "void action2(void);" + "\n" +
				"};" + "\n" +
				"\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // Every generated product member prints its class and member name, so the console
            // trace shows which concrete product ran. For product1Factory1, action1 prints
            // "product1Factory1 action1" in C++ and "product1Factory1.action1 called" in C#. The
            // C# form is the one echoed on the final watch page.
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"product1Factory1.h\"" + "\n" + 
				"" + "\n" +
				"// File: product1Factory1.cpp" + "\n" + 
				hdr + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"// Constructor" + "\n" +
				"product1Factory1::product1Factory1(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"product1Factory1 constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"\n" +
				"// Destructor" + "\n" +
				"product1Factory1::~product1Factory1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory1 destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product1Factory1::action1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory1 action1\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product1Factory1::action2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory1 action2\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            this.AddSrcCpp(cppSrc);

			// The generated C# product has no destructor, only a constructor and the two IProduct
			// methods, each marked with a comment saying IProduct requires it. The C# text for the
			// other three products on the next page leaves those marker comments out.
			cSharpSrc = "" +"\n" +
				"// File: product1Factory1.cs" + "\n" +
				hdr +
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class product1Factory1 : IProduct" + "\n" +
				"\t{" + "\n" +
				"\t\t// Constructor" + "\n" +
				"\t\tpublic product1Factory1()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"product1Factory1 constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\t// Required call defined in IProduct" + "\n" +
                "\t\tpublic void action1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product1Factory1.action1 called\");" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\t// Required call defined in IProduct" + "\n" +
                "\t\tpublic void action2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product1Factory1.action2 called\");" + "\n" +
                "\t\t}" + "\n" +
                "\t}" + "\n" +
				"}" + "\n" +
				"";
            cSharpSrc += "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);

            DoneExplainPage();
            // End of third page
				
            //--------------------------
			// Fourth page                 
			// Define the product classes
			CreateExplainPage();
						
            // Page four registers three classes at once, but its excerpt shows only
            // product2Factory1. Its source strings carry all three classes: six C++ files and
            // three C# files, separated by rule lines.
            AddClass("product2Factory1");
            AddClass("product1Factory2");
            AddClass("product2Factory2");
			sDescr = "Define the other three product classes." +
                    "\n" +
                    "\nWe use the interface class, IProduct, to create all the variations that " + 
                    "we will want both of the Factories to create. We are defining two products " +
                    "for each factory." +
                    "\n"
                    ;
			this.AddDescr1(sDescr);
			this.AddCodeCpp("class product2Factory1 : public IProduct;");
			this.AddCodeCpp("{");			
			this.AddCodeCpp("};");

            this.AddCodeCSharp("public class product2Factory1 : IProduct");
			this.AddCodeCSharp("{");			
			this.AddCodeCSharp("}");

				
			// C++ comment header 
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: product2Factory1\n" +
				"// Purpose: Product object that a factory will produce.\n" +
				"// Relationships: Uses IProduct.\n" +
				"// Methods:\n" +
				"//     action1 - Example method\n" +
				"//     action2 - Example method\n"
				;

			// h2 and h3 reuse hdr from its "// Purpose:" line onward and replace only the Object
			// line, because the three products share their purpose, relationship and method text.
			// In hdr for product2Factory1, "// Pattern: Abstract Factory\n" is 29 characters and
			// "// Object: product2Factory1\n" is 28. IndexOf therefore returns 57, and the
			// substring starts exactly at "// Purpose:". If an edit to hdr removes that marker,
			// IndexOf returns -1 and Substring throws ArgumentOutOfRangeException while the
			// constructor runs.
			string h2 = 
				"// Pattern: Abstract Factory\n" +
				"// Object: product1Factory2\n" +
				hdr.Substring(hdr.IndexOf("// Purpose:"))
				;

			// h3 is the same cut labeled for product2Factory2. h2 and h3 appear only in their own
			// class's files, in both languages, while product2Factory1 uses hdr directly.
			string h3 = 
				"// Pattern: Abstract Factory\n" +
				"// Object: product2Factory2\n" +
				hdr.Substring(hdr.IndexOf("// Purpose:"))
				;
				

			// Add the class definition to the source
			cppSrc = "#pragma once\n";
			cppSrc += "#include \"IProduct.h\"" + "\n";
			cppSrc += "\n" +
				"// File: product2Factory1.h\n" +
				hdr + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class product2Factory1 : public IProduct" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "product2Factory1(void); // Constructor" + "\n" +
				"\t" + "~product2Factory1(void); // Destructor" + "\n" +
				"\n" +
				"\t" + "void action1(void);" + "\n" +
				"\t" + "void action2(void);" + "\n" +
				"};" + "\n" +
				"\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"product2Factory1.h\"" + "\n" + 
				"" + "\n" +
				"// File: product2Factory1.cpp" + "\n" + 
				hdr + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"// Constructor" + "\n" +
				"product2Factory1::product2Factory1(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"product2Factory1 constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"\n" +
				"// Destructor" + "\n" +
				"product2Factory1::~product2Factory1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory1 destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product2Factory1::action1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory1 action1\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product2Factory1::action2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory1 action2\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            cppSrc += "#pragma once\n";
            cppSrc += "\n" +
				"#include \"IProduct.h\"" + "\n" +
				"" + "\n" +
				"// File: product1Factory2.h" + "\n" + 
				h2 + 
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class product1Factory2 : public IProduct" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "product1Factory2(void); // Constructor" + "\n" +
				"\t" + "~product1Factory2(void); // Destructor" + "\n" +
				"" + "\n" +
				"\t" + "void action1(void);" + "\n" +
				"\t" + "void action2(void);" + "\n" +
				"};" + "\n" +
				"\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"product1Factory2.h\"" + "\n" + 
				"" + "\n" +
				"// File: product1Factory2.cpp" + "\n" + 
				h2 + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"// Constructor" + "\n" +
				"product1Factory2::product1Factory2(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"product1Factory2 constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"\n" +
				"// Destructor" + "\n" +
				"product1Factory2::~product1Factory2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory2 destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product1Factory2::action1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory2 action1\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product1Factory2::action2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product1Factory2 action2\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            cppSrc += "#pragma once\n";
            cppSrc += "\n" +
				"#include \"IProduct.h\"" + "\n" +
				"" + "\n" +
				"// File: product2Factory2.h" + "\n" + 
				h3 + 
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class product2Factory2 : public IProduct" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "product2Factory2(void); // Constructor" + "\n" +
				"\t" + "~product2Factory2(void); // Destructor" + "\n" +
				"\n" +
				"\t" + "void action1(void);" + "\n" +
				"\t" + "void action2(void);" + "\n" +
				"};" + "\n" +
				"\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"product2Factory2.h\"" + "\n" + 
				"" + "\n" +
				"// File: product2Factory2.cpp" + "\n" +
				h3 + 
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"// Constructor" + "\n" +
				"product2Factory2::product2Factory2(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"product2Factory2 constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"\n" +
				"// Destructor" + "\n" +
				"product2Factory2::~product2Factory2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory2 destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product2Factory2::action1(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory2 action1\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"void product2Factory2::action2(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"product2Factory2 action2\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            // All six C++ files of this page go through one AddSrcCpp call, built up with +=
            // across the three classes after the plain assignment that started the string for this
            // page.
            this.AddSrcCpp(cppSrc);

 
			// The C# string holds three class files in the order product2Factory1,
			// product1Factory2, product2Factory2, matching the C++ order. Each file ends with a
			// blank line and a rule line.
			cSharpSrc = "" + "\n" +
				"// File: product2Factory1.cs" + "\n" + 
				hdr + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class product2Factory1 : IProduct" + "\n" +
				"\t{" + "\n" +
				"\t\t// Constructor" + "\n" +
				"\t\tpublic product2Factory1()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"product2Factory1 constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\tpublic void action1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product2Factory1.action1 called\");" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\tpublic void action2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product2Factory1.action2 called\");" + "\n" +
                "\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            cSharpSrc += "" + "\n" +
				"// File: product1Factory2.cs" + "\n" + 
				h2 + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class product1Factory2 : IProduct" + "\n" +
				"\t{" + "\n" +
				"\t\t// Constructor" + "\n" +
				"\t\tpublic product1Factory2()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"product1Factory2 constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\tpublic void action1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product1Factory2.action1 called\");" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\tpublic void action2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product1Factory2.action2 called\");" + "\n" +
                "\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
                "}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            cSharpSrc += "" + "\n" +
				"// File: product2Factory2.cs" + "\n" +
				h3 + 
				"\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class product2Factory2 : IProduct" + "\n" +
				"\t{" + "\n" +
				"\t\t// Constructor" + "\n" +
				"\t\tpublic product2Factory2()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"product2Factory2 constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\tpublic void action1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product2Factory2.action1 called\");" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\tpublic void action2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"product2Factory2.action2 called\");" + "\n" +
                "\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
                "}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);
			


            DoneExplainPage();
			// End of fourth page

			
			
			
			//--------------------------
			// Fifth page                 
			CreateExplainPage();

            // Page five introduces IFactory with one creation method per product rather than a
            // selector parameter. Adding a product kind therefore means adding a method to the
            // interface and to every factory.
            AddInterface("IFactory");
			sDescr="We are now going to start making the factories. " +
				   "First we make a new (base class for C++ and interface for C#) that these will be " +
				   "derived from, " +
				   "'IFactory'.\n\n" +
				   "We define a method in it to create the objects that we want " +
				   "the factory to be making, the 'getProduct1' method.\n" +
				   "Of course we could use an 'enum' for selection which would be more flexible and extendible, but this example uses a separate method to create each of the two products."
				   ;
			this.AddDescr1(sDescr);
			this.AddCodeCpp("...");
			// The C++ excerpt shows only the two pure virtual methods, with "..." around them.
			// Returning IProduct pointers is what keeps callers unaware of the concrete class.
			this.AddCodeCpp("   virtual IProduct *getProduct1(void) = 0;  // Abstract");
			this.AddCodeCpp("   virtual IProduct *getProduct2(void) = 0;  // Abstract");
			this.AddCodeCpp("...");
            this.AddCodeCSharp("public interface IFactory");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("\tIProduct getProduct1();");
			this.AddCodeCSharp("\tIProduct getProduct2();");
			this.AddCodeCSharp("}");
						

			// Fill comment header with the proper info
			
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: IFactory\n" +
				"// Purpose: Provide an abstract interface for all factory objects.\n" +
				"// Relationships: Base, so none.  But does depend on the \n" +
				"//    product base class 'IProduct' that it returns.\n" +
				"// Methods:" + "\n" +
				"//     getProduct1 - Create and return an object of type IProduct\n" +
				"//     getProduct2 - Create and return an object of type IProduct\n"
				;
		
			
			// Add the class definition to the source
			cppSrc = 
				"#pragma once\n" +
                "\n" +
                "#include \"IProduct.h\"" + "\n" +
				"" + "\n" +
				"// File: IFactory.h" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class IFactory" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "IFactory(void); // Constructor" + "\n" +
				"\t" + "~IFactory(void); // Destructor" + "\n" +
				"" + "\n" +
				"\t" + "virtual IProduct *getProduct1(void) = 0;" + "\n" +
				"\t" + "virtual IProduct *getProduct2(void) = 0;" + "\n" +
				"};" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // The generated IFactory.cpp defines printing constructor and destructor bodies. In
            // C++ a base-class constructor runs before the derived one, so creating a factoryOne
            // or factoryTwo prints the IFactory line before the factory's own line.
            cppSrc +=
                "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"IFactory.h\"" + "\n" +
				"" + "\n" +
				"// File: IFactory.cpp" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"// Constructor" + "\n" +
				"IFactory::IFactory(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"IFactory constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"// Destructor" + "\n" +
				"IFactory::~IFactory(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"IFactory destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";

            cppSrc += "// ==========================================\n";
            this.AddSrcCpp(cppSrc);

            // The C# IFactory is an interface and has no constructor, so the C# trace has no
            // counterpart to the C++ IFactory constructor line.
            cSharpSrc = "" + "\n" +
				"// File: IFactory.cs" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"" + "\n" +
				"\tpublic interface IFactory" + "\n" +
				"\t{" + "\n" +
				"\t\t// Create and return a product of type IProduct" + "\n" +
				"\t\tIProduct getProduct1();" + "\n" +
				"\t\t// Create and return a product of type IProduct" + "\n" +
				"\t\tIProduct getProduct2();" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);
			
			

			DoneExplainPage();
			// End of fifth page
			
			
			
			//--------------------------
			// Next page                 
			// Define the factory
            CreateExplainPage();


            // factoryOne is the first concrete factory. Its header includes only IFactory.h, so
            // the .cpp must include product1Factory1.h and product2Factory1.h itself in order to
            // instantiate them.
            AddClass("factoryOne");
			sDescr="To make our first factory, we use 'IFactory' to provide " +
                "a common interface " +
                "to this factory. We create a new class named 'factoryOne'." +
                "\n" +
                "\nOf course we also have to define the interface methods from 'IFactory', " +
                "which include the methods 'getProduct1' and 'getProduct2'." +
                "\n" +
                "\nNote that all products returned will support the common product interface of " +
                "'IProduct'."
                ;
			this.AddDescr1(sDescr);
			this.AddCodeCpp("   IProduct *getProduct1(void); // get an object");
			this.AddCodeCpp("   IProduct *getProduct2(void); // get an object");
            this.AddCodeCSharp("   public IProduct getProduct1() // get an object");
			this.AddCodeCSharp("...");
            this.AddCodeCSharp("   public IProduct getProduct2() // get an object");
		
			
			// Fill comment header with the proper info
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: factoryOne\n" +
				"// Purpose: A factory for creating objects.\n" +
				"// Relationships: Derived from the factory base class 'IFactory'.  also,\n" +
				"//    depends on the two product base classes as types that it returns.\n" +
				"// Methods:\n" +
				"//     getProduct1 - Create and return an object of type IProduct\n" +
				"//     getProduct2 - Create and return an object of type IProduct\n"
				;
		
			
			// Add the class source into the example
			cppSrc = "#pragma once\n";
			cppSrc+="\n" +
				"#include \"IFactory.h\"" + "\n" +
				"" + "\n" +
				"// File: factoryOne.h" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"class factoryOne : public IFactory" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "factoryOne(void);" + "\n" +
				"\t" + "~factoryOne(void);" + "\n" +
				"" + "\n" +
				"\t" + "IProduct *getProduct1(void);" + "\n" +
				"\t" + "IProduct *getProduct2(void);" + "\n" +
				"};" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // The generated getProduct1 and getProduct2 each create a product with new and return
            // the pointer typed as IProduct, so ownership of the new object passes to the caller.
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"factoryOne.h\"" + "\n" + 
				"#include \"product1Factory1.h\"" + "\n" + 
				"#include \"product2Factory1.h\"" + "\n" + 
				"" + "\n" +
				"// File: factoryOne.cpp" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"factoryOne::factoryOne(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"factoryOne constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"factoryOne::~factoryOne(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"factoryOne destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"IProduct *factoryOne::getProduct1(void)" + "\n" +
				"{" + "\n" +
				"\tIProduct *p = 0;" + "\n" +
				"\tprintf(\"factoryOne getProduct1 creates product1Factory1\\n\");" + "\n" +
				"\tp = new product1Factory1();" + "\n" +
				"\treturn p;" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"IProduct *factoryOne::getProduct2(void)" + "\n" +
				"{" + "\n" +
				"\tIProduct *p = 0;" + "\n" +
				"\tprintf(\"factoryOne getProduct2 creates product2Factory1\\n\");" + "\n" +
				"\tp = new product2Factory1();" + "\n" +
				"\treturn p;" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            this.AddSrcCpp(cppSrc);

            // The generated C# getProduct methods declare the local and then assign it, mirroring
            // the C++ shape. The C# log line reads "factoryOne.getProduct1 called" while the C++
            // one reads "factoryOne getProduct1 creates product1Factory1", so the two languages
            // print different traces.
            cSharpSrc = "" + "\n" +
				"// File: factoryOne.cs" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class factoryOne : IFactory" + "\n" +
				"\t{" + "\n" +
				"\t\t//Constructor" + "\n" +
				"\t\tpublic factoryOne()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"factoryOne constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\t// Create and return a product of type IProduct" + "\n" +
                "\t\t// part of IFactory interface" + "\n" +
                "\t\tpublic IProduct getProduct1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tIProduct p;" + "\n" +
                "\t\t\tConsole.WriteLine(\"factoryOne.getProduct1 called\");" + "\n" +
                "\t\t\tp = new product1Factory1();" + "\n" +
                "\t\t\treturn p;" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\t// Create and return a product of type IProduct" + "\n" +
                "\t\t// part of IFactory interface" + "\n" +
                "\t\tpublic IProduct getProduct2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tIProduct p;" + "\n" +
                "\t\t\tConsole.WriteLine(\"factoryOne.getProduct2 called\");" + "\n" +
                "\t\t\tp = new product2Factory1();" + "\n" +
                "\t\t\treturn p;" + "\n" +
                "\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);
			

			DoneExplainPage();
			// End of sixth page
			
			
			
			
			
			
			//--------------------------
			// Next page                 
			// Define the factory
			CreateExplainPage();

            // factoryTwo mirrors factoryOne except for the class name and the products it creates,
            // product1Factory2 and product2Factory2. Its header's Relationships text also differs
            // slightly from factoryOne's.
            AddClass("factoryTwo");
			sDescr="To make our next factory, we use 'IFactory' and create a new " +
				"class named 'factoryTwo'.\n" +
				"\n" +
				"This creates a different family of products than factoryOne produces.\n" +
				"\n" +
				"Even though it is a different family, all families of products support " +
				"the IProduct interface, so the client requires no changes to " +
				"use a new family of classes.\n"
				;
			this.AddDescr1(sDescr);

			
			this.AddCodeCpp("   IProduct *getProduct1(void); // get an object");
			this.AddCodeCpp("   IProduct *getProduct2(void); // get an object");
            this.AddCodeCSharp("   public IProduct getProduct1() // get an object");
            this.AddCodeCSharp("   public IProduct getProduct2() // get an object");
			
			
			
			// Fill comment header with the proper info
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: factoryTwo\n" +
				"// Purpose: A factory for creating objects.\n" +
				"// Relationships: Derived from the factory base class 'IFactory'.  also,\n" +
				"//    depends on the product base class as the type that it returns.\n" +
				"// Methods:\n" +
				"//     getProduct1 - Create and return an object of type IProduct\n" +
				"//     getProduct2 - Create and return an object of type IProduct\n"
				;
		
		
			
			// Add the class source into the example
			cppSrc = "#pragma once\n";
			cppSrc+="\n" +
				"#include \"IFactory.h\"" + "\n" +
				"" + "\n" +
				"// File: factoryTwo.h" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"" + "\n" +
				"class factoryTwo : public IFactory" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "factoryTwo(void);" + "\n" +
				"\t" + "~factoryTwo(void);" + "\n" +
				"" + "\n" +
				"\t" + "IProduct *getProduct1(void);" + "\n" +
				"\t" + "IProduct *getProduct2(void);" + "\n" +
				"};" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // factoryTwo.cpp includes the second family's product headers. The factory header
            // never names the products, so only this .cpp ties factoryTwo to its family.
            cppSrc += "\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"factoryTwo.h\"" + "\n" + 
				"#include \"product1Factory2.h\"" + "\n" + 
				"#include \"product2Factory2.h\"" + "\n" + 
				"" + "\n" +
				"// File: factoryTwo.cpp" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"factoryTwo::factoryTwo(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"factoryTwo constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"factoryTwo::~factoryTwo(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"factoryTwo destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"IProduct *factoryTwo::getProduct1(void)" + "\n" +
				"{" + "\n" +
				"\tIProduct *p = 0;" + "\n" +
				"\tprintf(\"factoryTwo getProduct1 creates product1Factory2\\n\");" + "\n" +
				"\tp = new product1Factory2();" + "\n" +
				"\treturn p;" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"IProduct *factoryTwo::getProduct2(void)" + "\n" +
				"{" + "\n" +
				"\tIProduct *p = 0;" + "\n" +
				"\tprintf(\"factoryTwo getProduct2 creates product2Factory2\\n\");" + "\n" +
				"\tp = new product2Factory2();" + "\n" +
				"\treturn p;" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            this.AddSrcCpp(cppSrc);

			cSharpSrc = "" + "\n" +
				"// File: factoryTwo.cs" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\tpublic class factoryTwo : IFactory" + "\n" +
				"\t{" + "\n" +
				"\t\t//Constructor" + "\n" +
				"\t\tpublic factoryTwo()" + "\n" +
				"\t\t{" + "\n" +
				"\t\t\tConsole.WriteLine(\"factoryTwo constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
                "\t\t// Create and return a product of type IProduct" + "\n" +
                "\t\t// part of IFactory interface" + "\n" +
                "\t\tpublic IProduct getProduct1()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tIProduct p;" + "\n" +
                "\t\t\tConsole.WriteLine(\"factoryTwo.getProduct1 called\");" + "\n" +
                "\t\t\tp = new product1Factory2();" + "\n" +
                "\t\t\treturn p;" + "\n" +
                "\t\t}" + "\n" +
                "" + "\n" +
                "\t\t// Create and return a product of type IProduct" + "\n" +
                "\t\t// part of IFactory interface" + "\n" +
                "\t\tpublic IProduct getProduct2()" + "\n" +
                "\t\t{" + "\n" +
                "\t\t\tIProduct p;" + "\n" +
                "\t\t\tConsole.WriteLine(\"factoryTwo.getProduct2 called\");" + "\n" +
                "\t\t\tp = new product2Factory2();" + "\n" +
                "\t\t\treturn p;" + "\n" +
                "\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);

			DoneExplainPage();
			// End of seventh page
			
			
			
			
			//--------------------------
			// Next page                 
			// Details and description
			CreateExplainPage();
			// Pages eight through eleven register no classes or interfaces and call neither
			// AddSrcCpp nor AddSrcCSharp; they carry only a description, plus a short excerpt on
			// one of them.
			sDescr = "The only routines that need to have new code added when making a new family, to make the " +
				"factory do it's work, are the 'getProduct1' method and the 'getProduct2' methods." +
				"\n" +
				"\n'getProduct1' creates the product and then returns it to the caller typed " +
				"to the common interface.\n" +
                "\nSo the creation decision is in one place for a family of objects and if we need to override " +
				"the class being created, we have only one place that needs to be changed " +
                "(not a lot of 'new' creation code scattered through our other code)."
                ;
            // Page eight holds only this description. The code it refers to is shown as an excerpt
            // on the next page.
            this.AddDescr1(sDescr);
			DoneExplainPage();

			// Next page                 
			// Details 2, continue with descibe function
			CreateExplainPage();
			// The excerpt on this page repeats factoryOne.getProduct1 without its printf or
			// Console.WriteLine line, trimmed to creation and return.
			sDescr = "'getProduct1' is a simple routine for our example. Your real routine will probably " +
				"have a selection among several object types to create and may use an enum as the " +
				"selection identifier." +
				"\n" +
				"\nWe create the object and then 'cast' it to the common interface type, so " +
                "the caller can use the interface functions and not care about the real class.\n";
			this.AddDescr1(sDescr);

			this.AddCodeCpp("IProduct *factoryOne::getProduct1(void)");
			this.AddCodeCpp("{");
			this.AddCodeCpp("   IProduct *p = 0;");
			this.AddCodeCpp("   p = new product1Factory1();");
			this.AddCodeCpp("   return p;");
			this.AddCodeCpp("}");

            this.AddCodeCSharp("public IProduct getProduct1()");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("   IProduct p;");
			this.AddCodeCSharp("   p = new product1Factory1();");
			this.AddCodeCSharp("   return p;");
			this.AddCodeCSharp("}");

			DoneExplainPage();
			// End of next sample page
			
			
			
			
			//--------------------------
			// Next page                 
			// Details
			CreateExplainPage();
			
			// The "\ta)" and "\tb)" pieces lay out the two options as an indented list within a
			// single description string.
			sDescr="We could easily add two more extensions at this point." +
				"\n" +
				"\n" +
				"\ta) We could add new routines like 'getProduct1' that will return some " +
				"other subclass object.  Such as getProduct2 and " +
				"getProduct3, and getProduct4." +
				"\n" +
				"\n" +
				"\tb) We could add a selection parameter to 'getProduct' that selects " +
				"among multiple subclasses and returns the selected one cast to the " +
				"'IProduct' base type." +
				"\n"
				;
			this.AddDescr1(sDescr);			
			DoneExplainPage();
			
			
			
			//--------------------------
			// Short section                 
			// Details
			CreateExplainPage();
			
			sDescr="The factory is now basically working.\n" + 
					"\n" +
					"The design includes two separate concrete factories that we can select between, we could " +
					"easily add as many more as we want. All the objects created by each factory are actually " +
					"different, but all have the same interface and look the same to the caller.\n" +
					"\n" +
					"Using this, we can swap the factory in real time and get a new set of objects " +
					"without the calling code even knowing.  This will be done by adding the 'abstract' part " +
					"of this pattern.\n"
					;
			this.AddDescr1(sDescr);
			
			DoneExplainPage();
			// End of Next page
			
			
			
			
			
			
			//--------------------------
			// Next page                 
			// The abstract factory
			CreateExplainPage();

            // Page twelve adds the selector class. In the generated code getFactory is static, and
            // the test program never constructs an abstractFactory, even though a printing
            // constructor is generated for it.
            AddClass("abstractFactory");
			sDescr="Our last step in making the abstract factory pattern is to make a " +
				"way to select the desired factory that will create the desired objects.\n" +
				"\n" +
				"We do this by creating the class 'abstractFactory' that will be " +
				"called to get the desired factory."
				;
			this.AddDescr1(sDescr);

			this.AddCodeCpp("class abstractFactory");
			this.AddCodeCpp("{");
			this.AddCodeCpp("...");
			this.AddCodeCpp("   // Select which factory to use");
			this.AddCodeCpp("   static IFactory *getFactory(long key);");
			this.AddCodeCpp("...");
			this.AddCodeCSharp("public class abstractFactory");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("...");
			this.AddCodeCSharp("   // Select which factory to use");
			this.AddCodeCSharp("   static public IFactory getFactory(long key)");
			this.AddCodeCSharp("...");
		
			
			
			// Fill comment header with the proper info
			hdr = 
				"// Pattern: Abstract Factory\n" +
				"// Object: abstractFactory\n" +
				"// Purpose: The abstract factory, that provides access to the factorys it has.\n" +
				"// Relationships: Base class, so none.  But does depend on the factoryBase\n" +
				"//    base classes as a type that it returns.\n" +
				"// Methods:\n" +
                "//     getFactory - Return the selected factory.\n"
				;
					
			
			// Add the class source into the example
			cppSrc = "#pragma once\n";
			// The C++ enum sets firstFactory to 1, so secondFactory is 2, while the C# enum starts
			// at 0 and 1. The two languages therefore do not agree on the numeric value of a
			// selection. Any key outside the listed cases reaches the default branch, which prints
			// an error in C++. In both languages that branch returns a null factory instead of
			// throwing.
			cppSrc+="\n" +
				"#include \"IFactory.h\"" + "\n" +
				"" + "\n" +
				"// File: abstractFactory.h" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"" + "\n" +
				"// All supported factories are in this list" + "\n" +
				"enum factorySelect" + "\n" +
				"{" + "\n" +
				"\t" + "firstFactory = 1, // For factoryOne" + "\n" +
				"\t" + "secondFactory // For factoryTwo" + "\n" +
				"};" + "\n" +
				"" + "\n" +
				"class abstractFactory" + "\n" +
				"{" + "\n" +
				"public:" + "\n" +
				"\t" + "abstractFactory(void);" + "\n" +
				"\t" + "~abstractFactory(void);" + "\n" +
				"" + "\n" +
				"\t" + "// Select which factory to use" + "\n" +
				"\t" + "static IFactory *getFactory(factorySelect key);" + "\n" +
				"};" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"";
            cppSrc += "\n";
            cppSrc += "// ==========================================\n";
            // abstractFactory.cpp includes both factory headers because getFactory instantiates
            // them. A further factory would need its own include, enum member and switch case, all
            // inside this generated text.
            cppSrc += "" +"\n" +
				"#include <stdio.h>" + "\n" +
				"#include \"abstractFactory.h\"" + "\n" +
				"" + "\n" +
				"#include \"factoryOne.h\"" + "\n" +
				"#include \"factoryTwo.h\"" + "\n" +
				"" + "\n" +
				"// File: abstractFactory.cpp" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"abstractFactory::abstractFactory(void)" + "\n" +
				"{" + "\n" +
				"\t" + "printf(\"abstractFactory constructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"abstractFactory::~abstractFactory(void)" + "\n" +
				"{" + "\n" +
				"\tprintf(\"abstractFactory destructor called\\n\");" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"// Select which factory to use" + "\n" +
				"IFactory *abstractFactory::getFactory(factorySelect key)" + "\n" +
				"{" + "\n" +
				"\tIFactory\t*af = 0;" + "\n" +
				"" + "\n" +
				"\tswitch (key)" + "\n" +
				"\t{" + "\n" +
				"\tcase firstFactory:" + "\n" +
				"\t\t" + "printf(\"abstractFactory.getFactory called with 'firstFactory'\\n\");" + "\n" +
				"\t\t" + "af = new factoryOne();" + "\n" +
				"\t\tbreak;" + "\n" +
				"\tcase secondFactory:" + "\n" +
				"\t\tprintf(\"abstractFactory.getFactory called with 'secondFactory'\\n\");" + "\n" +
				"\t\taf = new factoryTwo();" + "\n" +
				"\t\tbreak;" + "\n" +
				"\tdefault:" + "\n" +
				"\t\t" + "printf(\"abstractFactory select ERROR\\n\");" + "\n" +
				"\t\taf = 0;" + "\n" +
                "\t\tbreak;" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"\treturn af;" + "\n" +
				"}" + "\n" +
				"" + "\n" +
				"} // namespace Patterns" + "\n" +
				"" + "\n";
            cppSrc += "// ==========================================\n";
            this.AddSrcCpp(cppSrc);

            // The generated C# getFactory logs once before the switch, using key.ToString(), which
            // gives the member name. Passing factorySelect.firstFactory prints
            // "abstractFactory.getFactory called with 'firstFactory'", the first line on the
            // results page. For an undefined value cast to factorySelect, ToString gives the
            // number instead, and the default branch returns null.
            cSharpSrc = "" + "\n" +
				"// File: abstractFactory.cs" + "\n" + 
				hdr +
				"" + "\n" +
				"namespace Patterns" + "\n" +
				"{" + "\n" +
				"\n" +
				"\t// All supported factories are in this list" + "\n" +
				"\tpublic enum factorySelect" + "\n" +
				"\t{" + "\n" +
				"\t\tfirstFactory,   // For factoryOne" + "\n" +
				"\t\tsecondFactory   // For factoryTwo" + "\n" +
				"\t}" + "\n" +
				"\n" +
				"\n" +
				"\tpublic class abstractFactory" + "\n" +
				"\t{" + "\n" +
				"\t\t// Constructor" + "\n" +
				"\t\tpublic abstractFactory()" + "\n" +
				"\t\t{" + "\n" +
                "\t\t\tConsole.WriteLine(\"abstractFactory constructor called\");" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
				"\t\t// Static method, to get a factory" + "\n" +
				"\t\tstatic public IFactory getFactory(factorySelect key)" + "\n" +
				"\t\t{" + "\n" +
				"\t\tIFactory af = null;" + "\n" +
				"" + "\n" +
                "\t\tConsole.WriteLine(\"abstractFactory.getFactory called with '\" + key.ToString() + \"'\");" + "\n" +
				"\t\tswitch (key)" + "\n" +
				"\t\t{" + "\n" +
				"\t\tcase factorySelect.firstFactory:" + "\n" +
				"\t\t\t" + "af = new factoryOne();" + "\n" +
				"\t\t\tbreak;" + "\n" +
				"\t\tcase factorySelect.secondFactory:" + "\n" +
				"\t\t\t" + "af = new factoryTwo();" + "\n" +
				"\t\t\tbreak;" + "\n" +
				"\t\tdefault:" + "\n" +
				"\t\t\taf = null;" + "\n" +
                "\t\tbreak;" + "\n" +
				"\t\t}" + "\n" +
				"" + "\n" +
				"\t\treturn af;" + "\n" +
				"\t\t}" + "\n" +
				"\t}" + "\n" +
				"" + "\n" +
				"}" + "\n" +
                "" + "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);


			DoneExplainPage();
			// End of next page

			
			
			
			//--------------------------
			// Next page                 
			// A review
			CreateExplainPage();

			sDescr = "We now have a factory selector, two factories to select between, and " +
				"two different types of objects that the factory will create.\n" +
				"\n" +
				"Looking at the different classes and subclasses, you can see the possible " +
				"uses that this has.  Selection of GUIs, of themes, of any other related groups of objects.\n" +
				"\n"
				;
			this.AddDescr1(sDescr);
			
			// End of next sample page
			DoneExplainPage();
			
			
			
			
  		
  			
		
		
			//--------------------------
			// Next page                 
			// Final source
			CreateExplainPage();

			// The last explain page puts a complete test program into the source panes. It gets
			// the firstFactory factory, takes getProduct1 from it, calls action1 and then waits
			// for a key.
			sDescr = "Now we create a small test fragment so we can walk through the " +
				"pattern to see how it works.\n" +
				"\n"
				;
			// The excerpts here are only the entry-point signatures with "...": in C++, _tmain
			// with TCHAR from tchar.h; in C#, a static Main.
			this.AddDescr1(sDescr);
			
			this.AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
			this.AddCodeCpp("{");
			this.AddCodeCpp("...");
			this.AddCodeCpp("}");
			
			this.AddCodeCSharp("static void Main(string[] args)");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("...");
			this.AddCodeCSharp("}");
			
			// Main test routine
			
			// Add the class source into the example
			cppSrc = "" +"\n" +
				"#include <stdio.h>" + "\n" +
				"#include <tchar.h>" + "\n" +
				"" + "\n" +
				"#include \"IFactory.h\"" + "\n" +
				"#include \"abstractFactory.h\"" + "\n" +
				"" + "\n" +
				"using namespace Patterns;" + "\n" +
				"" + "\n" +
				"int _tmain(int argc, _TCHAR* argv[])" + "\n" +
				"{" + "\n" +
				"" +
				"\t" + "IFactory *myFactory;" + "\n" +
				"" + "\n" +
				"\t" + "// Get a factory" + "\n" +
				"\t" + "myFactory = abstractFactory::getFactory(firstFactory);" + "\n" +
				"" + "\n" +
				"\t" + "IProduct *productOne;" + "\n" +
				"\t" + "// Get a product from the factory" + "\n" +
				"\t" + "productOne = myFactory->getProduct1();" + "\n" +
				"" + "\n" +
				"\t" + "// Call a routine in the product" + "\n" +
				"\t" + "productOne->action1();" + "\n" +
				"" + "\n" +
				"\t" + "// Wait for user to signal they are done" + "\n" +
				"\t" + "printf(\"\\nPress an key to quit...\");" + "\n" +
				"\t" + "getchar();" + "\n" +
				"\t" +"return 0;" + "\n" +
				"}" + "\n" +
				""
				;
            // The C++ source here ends with a newline but no closing rule line, while the C#
            // string below still appends one.
            cppSrc += "\n";
            this.AddSrcCpp(cppSrc);

            // The C# test program has its own namespace and brings in Patterns, the namespace
            // every generated class declares, through a using directive. The
            // System.Collections.Generic, System.Linq and System.Text imports exist only in the
            // emitted text.
            cSharpSrc = "" + "\n" +
				"using System;" + "\n" +
				"using System.Collections.Generic;" + "\n" +
				"using System.Linq;" + "\n" +
				"using System.Text;" + "\n" +
				"" + "\n" +
				"using Patterns;" + "\n" +
				"" + "\n" +
				"namespace App_AbstractFactory" + "\n" +
				"{" + "\n" +
				"\t" + "class Program" + "\n" +
				"\t" + "{" + "\n" +
				"\t\t" + "static void Main(string[] args)" + "\n" +
				"\t\t" + "{" + "\n" +
				"\t\t\t" + "IFactory myFactory;" + "\n" +
				"" + "\n" +
				"\t\t\t" + "// Get a factory" + "\n" +
				"\t\t\t" + "myFactory = abstractFactory.getFactory(factorySelect.firstFactory);" + "\n" +
				"" + "\n" +
				"\t\t\t" + "IProduct productOne;" + "\n" +
				"\t\t\t" + "// Get a product from the factory" + "\n" +
				"\t\t\t" + "productOne = myFactory.getProduct1();" + "\n" +
				"" + "\n" +
				"\t\t\t" + "// Call a routine in the product" + "\n" +
				"\t\t\t" + "productOne.action1();" + "\n" +
				"" + "\n" +
				"\t\t\t" + "// Wait for user to signal they are done" + "\n" +
                "\t\t\t" + "Console.Write(\"\\nPress an key to quit... \");" + "\n" +
				"\t\t\t" + "Console.ReadKey();" + "\n" +
				"\t\t}" + "\n" +
				"\t}" + "\n" +
				"}" + "\n" +
				""
                   ;
            cSharpSrc += "\n";
            cSharpSrc += "// ==========================================\n";
            this.AddSrcCSharp(cSharpSrc);
			
			// End of next sample page
			DoneExplainPage();
		

		}
		
		
		
		
		
		
		
		
		
		
		//==========================================================
		// Here is where we define what is shown on the Watch the work pages
		
		private void MakeWatchPages()
		{
			// Opens five work pages that follow the test program's path in order: selecting the
			// factory, the inside of getFactory, getting a product, calling action1 and the
			// printed results. The watch counter is reset here, separately from the explain
			// counter, and both feed the step total in the constructor.
			_iNumWatchSteps = 0;
			
		
			//--------------------------
			// First page 
			// Details
			CreateWorkPage();
				
			// Get factories
			string details = "WATCHING IT WORK - Checking the result." +
				"\n" +
				"\nThe first thing we do is call the abstractFactory static creation method " +
				"to get the factory of our choice." +
				"\n" +
				"\nBased on the selection ID we give it, firstFactory in this case, it creates " +
				"and returns the selected factory."
				;
			// Watch pages use AddDescr1 and the AddCode helpers just like explain pages, but they
			// add no full source strings.
			this.AddDescr1(details);
            // The watch excerpts declare the C++ locals with an initializer, such as IFactory
            // *myFactory = 0, whereas the generated test program declares them without one and
            // assigns them later. The calls themselves match the test program.
            this.AddCodeCpp("IFactory *myFactory = 0;");
			this.AddCodeCpp("...");
			this.AddCodeCpp("   // Get the factory");
			this.AddCodeCpp("   myFactory = abstractFactory::getFactory(firstFactory);");
			this.AddCodeCSharp("IFactory    myFactory;");
			this.AddCodeCSharp("...");
			this.AddCodeCSharp("   // Get the factory");
			this.AddCodeCSharp("   myFactory = abstractFactory.getFactory(factorySelect.firstFactory);");
			
			DoneWorkPage();
			

			// Next page 
			// Details
			CreateWorkPage();
			
			details = "WATCHING IT WORK - step 2" +
				"\n" +
				"\nThis routine is usually a simple switch for the possible factory selections."+"\n" +
				"In our case it is a simple switch with the two selections, firstFactory and secondFactory. " +
				"It is easy to extend this switch for more factories, of course all new factories must follow " +
				"the IFactory interface."
				;
			this.AddDescr1(details);
			// This excerpt shows only the firstFactory case, condensed to one line, and "..." for
			// the rest. Its parameter type, factorySelect, matches the generated getFactory.
			this.AddCodeCpp("IFactory *abstractFactory::getFactory(factorySelect key)");
			this.AddCodeCpp("{");
			this.AddCodeCpp("   IFactory *af = 0;");
			this.AddCodeCpp("   switch (key) {");
			this.AddCodeCpp("   case firstFactory: af = new factoryOne(); break;");
			this.AddCodeCpp("   ...");
			this.AddCodeCpp("   }");
			this.AddCodeCpp("   return af;");
			this.AddCodeCpp("}");
			
			this.AddCodeCSharp("static public IFactory getFactory(factorySelect key)");
			this.AddCodeCSharp("{");
			this.AddCodeCSharp("   IFactory\taf = null;");
			this.AddCodeCSharp("   switch (key) {");
			this.AddCodeCSharp("   case factorySelect.firstFactory: af = new factoryOne(); break;");
			this.AddCodeCSharp("   ...");
			this.AddCodeCSharp("   }");
			this.AddCodeCSharp("   return af;");
			this.AddCodeCSharp("}");

			DoneWorkPage();
			// End of next page
			
			
			// Next page 
			CreateWorkPage();
			
			details = "WATCHING IT WORK - step 3" +
				"\n" +
				"\nThe next step is to use that factory and get a product from it.\n" +
				"\nWe could have added a selector to this call, to give us a selection of " +
				"products from this factory.  Instead we made a dedicated call to make the " +
				"example easier to follow."
				;
			this.AddDescr1(details);

			this.AddCodeCpp("IProduct *productOne = 0;");
			this.AddCodeCpp(" // Get a product from the factory");
			this.AddCodeCpp("productOne = myFactory->getProduct1();");
			
			this.AddCodeCSharp("IProduct productOne;");
			this.AddCodeCSharp("// Get a product from the factory");
			this.AddCodeCSharp("productOne = myFactory.getProduct1(); ");
			
			DoneWorkPage();


			CreateWorkPage();
			// Step four sends the reader to the debugger instead of listing action1's body. With
			// firstFactory and getProduct1, the object reached is a product1Factory1.
			details = "WATCHING IT WORK - step 4" +
				"\n" +
                "\nWe can now call a IProduct interface defined function in the product object." +
				"\nStep into this call with the debugger to see how it works." +
				""
				;
			
			this.AddDescr1(details);

			this.AddCodeCpp("// Call a routine in the product");
			this.AddCodeCpp("productOne->action1();");
			
			this.AddCodeCSharp("// Call a routine in the product");
			this.AddCodeCSharp("productOne.action1();");

			
			DoneWorkPage();
			
			CreateWorkPage();
			// The results text follows the generated C# test program's output line by line:
			// getFactory with 'firstFactory', the factoryOne constructor, factoryOne.getProduct1,
			// the product1Factory1 constructor, product1Factory1.action1 and then the key prompt.
			// The C++ program prints different lines, including the IFactory and IProduct
			// constructor messages and the "creates" wording. Editing any generated C# console
			// text therefore means updating this string by hand.
			details = "WATCHING IT WORK - results" +
				"\n" +
				"\nabstractFactory.getFactory called with 'firstFactory'" +
				"\nfactoryOne constructor called" + 
				"\nfactoryOne.getProduct1 called" +
				"\nproduct1Factory1 constructor called" +
				"\nproduct1Factory1.action1 called" +
				"\n" +
				"\nPress an key to quit..." +
				"\n" +
				""
				;
			
			// The results page carries text only and is the last page either builder opens, so it
			// is the final page added before the constructor computes the step total.
			this.AddDescr1(details);
			
			DoneWorkPage();
			
			
			
			// End of last sample page
						

		}
	}
}
