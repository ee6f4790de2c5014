/*
 * Builds the Builder entry of the pattern tutorial. The constructor fills inherited text fields
 * and the picture, then fills two sets of pages, then records a total step count. MakeExplainPages
 * teaches the pattern in blocks that each open with CreateExplainPage and close with
 * DoneExplainPage. Each block holds prose from AddDescr1, short snippets from AddCodeCpp and
 * AddCodeCSharp, and full C++ and C# listings built as strings and handed to AddSrcCpp and
 * AddSrcCSharp. MakeWatchPages uses CreateWorkPage and DoneWorkPage to step through one run of the
 * sample, ending with a fixed copy of its console output. The constructor must run both methods
 * before it sums their step counters.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Declares no fields of its own. Every value it sets is an underscore member that is not
    /// declared in this class, and every page call is a member reached through PatternBase, so the
    /// shape of the output is governed by that base class.
    /// </summary>
    class Builder : PatternBase
    {

        /// <summary>
        /// Order matters here. The text fields are set first. Then the explain pages are built,
        /// then the watch pages. _NumOfSteps is computed last because it reads _iNumExplainSteps
        /// and _iNumWatchSteps, which the two Make methods zero at their start.
        /// </summary>
        public Builder()
        {
            _Header = "Builder";
            _ToolTip = "Pattern: Builder - Encapsulate complex object setup.";
            _title = "Builder";
            _what = "Builder - Encapsulate complex object setup.";

            _phrase = "Director allows for using multiple builders to put together complex objects.";

            // The rationale is one long string built by appending pieces. A piece that ends in a
            // space runs on into the next piece as the same sentence. A piece that is only "\n"
            // adds a blank line, which separates the numbered list from the paint-program example.
            _why = "An object may require multiple calls to it for setup before it is ready ";
            _why += "for use by the caller. There may also be different ways to build the same thing.\n";
            _why += "\n";
            _why += "1) Setup information could come from the registery.\n";
            _why += "2) It may also be read in from an external file.\n";
            _why += "3) Another possibility is that the state we want the object in is dependant upon ";
            _why += "the current state of our application.\n";
            _why += "\n";
            _why += "Say we have a paint program. When the user selects the 'rectangle' tool we have to ";
            _why += "create a rectangle object. Then, based on current user settings, we assign certain ";
            _why += "properties to the object. These include: border size, border color, interior color.";

            // Pulls the picture from the project's generated resource class. If the resource named
            // Builder is renamed or removed, this line stops compiling rather than failing at run
            // time.
            _Picture = PatternExpert.Properties.Resources.Builder;

            this.MakeExplainPages();
            this.MakeWatchPages();

            // Adds both page counters plus two. Those counters are only meaningful after
            // MakeExplainPages and MakeWatchPages have returned. Moving this line above those
            // calls would sum values the Make methods have not yet set.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Fills the explanation pages in the order they should read. Each page lies between a
        /// CreateExplainPage call and the DoneExplainPage call that follows it; the dashed comments
        /// mark those bounds. Eleven such pairs appear below. Anything added between a Done call
        /// and the next Create call lands outside any page bracket.
        /// </summary>
        private void MakeExplainPages()
        {
            // Resets the explain counter before any page is created, so it starts from zero each
            // time this method runs. The constructor reads it only after this method returns.
            _iNumExplainSteps = 0;

            this.CreateExplainPage();   // ---------------------------------
            // Names the class this page introduces, inside the first page bracket. Later pages
            // call AddClass or AddInterface the same way for Ibuilder, the two builders and
            // director.
            AddClass("product");

            // strCommon is a scratch buffer reused for every prose block and listing in this
            // method. Each new block starts with plain assignment, which drops the previous text.
            // A block that starts with += instead continues the text before it, as the
            // builderCommas listing does on purpose further down.
            string strCommon = "First we create a new class, 'product', this will be the complex object that ";
            strCommon += "we are building.\n\nWe will be making multiple setup calls to this object in order ";
            strCommon += "to 'build' it and have it in the proper state for a caller.\n\n";
            strCommon += "That is what a 'builder' pattern does.";
            this.AddDescr1(strCommon);

            // These one-line snippets are a shortened view of the class; the full compilable text
            // follows as a listing. Edits to the product methods need to be made in both places,
            // and in both languages, to keep the pages in agreement.
            this.AddCodeCpp("class product");
            this.AddCodeCpp("{");
            this.AddCodeCpp("...");
            this.AddCodeCpp("  void setHeightWidth(int iHeight, int iWidth);");
            this.AddCodeCpp("  void setPosition(int iHorz, int iVert);");
            this.AddCodeCpp("  int getKey(void);");

            this.AddCodeCSharp("public class product");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("...");
            this.AddCodeCSharp("  public void setHeightWidth(int iHeight, int iWidth) ...");
            this.AddCodeCSharp("  public void setPosition(int iHorz, int iVert) ...");
            this.AddCodeCSharp("  public int getKey() ...");

            // One comment block is shared by product.h, product.cpp and product.cs. It is spliced
            // into each listing, so a change here shows in all three. Later pages reassign
            // strHeader for each class.
            string strHeader;
            strHeader =  "// Pattern: Builder\n";
            strHeader += "// Object: product\n";
            strHeader += "// Purpose: Object that requires multiple steps to get it ready\n";
            strHeader += "// Relationships: Base, so none.\n";
            strHeader += "// Methods:\n";
            strHeader += "//     setHeightWidth - Part of the setup needed\n";
            strHeader += "//     setPosition - the rest of the setup needed for this object\n";
            strHeader += "//     getKey - Returns a key that says if the object is setup properly\n";

            // The C++ listing holds the header text and the .cpp text in one string. A rule line
            // of equals signs separates them, and the whole string goes to AddSrcCpp in a single
            // call.
            strCommon =  "#pragma once\n";
            strCommon += "\n";
            strCommon += "// File: product.h\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "class product\n";
            strCommon += "{\n";
            strCommon += "public:\n";
            strCommon += "\tproduct(void);\n";
            strCommon += "\t~product(void);\n";
            strCommon += "\n";
            strCommon += "\tvoid setHeightWidth(int iHeight, int iWidth);\n";
            strCommon += "\tvoid setPosition(int iHorz, int iVert);\n";
            strCommon += "\tint getKey(void);\n";
            strCommon += "\n";
            strCommon += "private:\n";
            // The sample product keeps four ints: height, width, horizontal and vertical position.
            // The constructor text zeroes all four, so getKey on a product that was never set
            // returns (0*0)+(0*0) = 0.
            strCommon += "\tint iH, iW, iX, iY;\n";
            strCommon += "};\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include \"product.h\"\n";
            strCommon += "\n";
            strCommon += "// File: product.cpp\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "product::product(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"product constructor called\\n\");\n";
            strCommon += "\tiH = 0; iW = 0; iX = 0; iY = 0;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "product::~product(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"product deleted\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "void product::setHeightWidth(int iHeight, int iWidth)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"product setHeightWidth called\\n\");\n";
            strCommon += "\tiH = iHeight;\n";
            strCommon += "\tiW = iWidth;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "void product::setPosition(int iHorz, int iVert)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"product setPosition called\\n\");\n";
            strCommon += "\tiX = iHorz;\n";
            strCommon += "\tiY = iVert;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "int product::getKey(void)\n";
            strCommon += "{\n";
            strCommon += "\tint\t\tiKey;\n";
            strCommon += "\tprintf(\"product getKey called\\n\");\n";
            // The sample key adds the area to the product of the two position values. For the demo
            // input 2-8-3-6 that is (2*8)+(3*6) = 16+18 = 34, the value the results page shows. A
            // zero key is what an unbuilt product gives.
            strCommon += "\tiKey = (iH * iW) + (iX * iY);\n";
            strCommon += "\treturn iKey;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            // Every AddSrcCpp and AddSrcCSharp call in this file passes 0 as the second argument.
            this.AddSrcCpp(strCommon, 0);

            // Restarts the buffer for the C# listing. The listing opens with a newline, then the
            // using line, and reuses the same strHeader as the C++ files.
            strCommon = "\n";
            strCommon += "using System;\n";
            strCommon += "\n";
            strCommon += "// File: product.cs\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "\tpublic class product\n";
            strCommon += "\t{\n";
            strCommon += "\t\tpublic product()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"product constructor called\");\n";
            strCommon += "\t\t\tiH = 0; iW = 0; iX = 0; iY = 0;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tpublic void setHeightWidth(int iHeight, int iWidth)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tstring str;\n";
            strCommon += "\t\t\tstr = \"product.setHeightWidth called, iHeight=\" + iHeight.ToString()\n";
            strCommon += "\t\t\t\t+ \", iWidth=\" + iWidth.ToString();\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\tiH = iHeight;\n";
            strCommon += "\t\t\tiW = iWidth;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tpublic void setPosition(int iHorz, int iVert)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tstring str;\n";
            strCommon += "\t\t\tstr = \"product.setPosition called, iHorz=\" + iHorz.ToString()\n";
            strCommon += "\t\t\t\t+ \", iVert=\" + iVert.ToString();\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\tiX = iHorz;\n";
            strCommon += "\t\t\tiY = iVert;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tpublic int getKey()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tint iKey;\n";
            strCommon += "\t\t\tstring str;\n";
            // Same formula as the C++ listing. Unlike the C++ text, the C# version logs each
            // argument and the returned key, which is why the results page can show the numbers.
            strCommon += "\t\t\tiKey = (iH * iW) + (iX * iY);\n";
            strCommon += "\t\t\tstr = \"product.getKey called, returning \" + iKey.ToString();\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\treturn iKey;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tprivate int\t iH, iW, iX, iY;\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            this.AddSrcCSharp(strCommon, 0);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // Starts the second page. It registers Ibuilder through AddInterface rather than
            // AddClass.
            this.AddInterface("Ibuilder");

            strCommon = "We now create a builder interface, 'Ibuilder'.\n\nThis has two routines that we want to ";
            strCommon += "look at. The first being 'doBuild' that does the work. The second being 'getResult' that ";
            strCommon += "returns the result of the work.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("   // Build, using the string passed in");
            this.AddCodeCpp("   void doBuild(char *valueString);");
            this.AddCodeCpp(" ");
            this.AddCodeCpp("   // Get back the built result,");
            this.AddCodeCpp("   // builders may build differently, but the result is the same");
            this.AddCodeCpp("   int getResult(void);");

            this.AddCodeCSharp("   // Build, using the string passed in");
            this.AddCodeCSharp("   public void doBuild(string valueString);");
            this.AddCodeCSharp(" ");
            this.AddCodeCSharp("   // Get back the built result,");
            this.AddCodeCSharp("   // builders may build differently, but the result is the same");
            this.AddCodeCSharp("   public int getResult() ...");

            strHeader =  "// Pattern: Builder\n";
            strHeader += "// Object: Ibuilder\n";
            strHeader += "// Purpose: Interface for all builders\n";
            strHeader += "// Relationships: Base, so none.\n";
            strHeader += "// Methods:\n";
            strHeader += "//     doBuild - The string to build is passed in\n";
            strHeader += "//     getResult - Returns a result that says if the object was build properly\n";

            // In the C++ version, Ibuilder is an abstract base that holds the shared state for
            // every builder. It has a protected iResult and a protected product pointer, so each
            // derived builder writes to these members instead of declaring its own.
            strCommon =  "#pragma once\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include \"product.h\"\n";
            strCommon += "\n";
            strCommon += "// File: Ibuilder.h\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "class Ibuilder\n";
            strCommon += "{\n";
            strCommon += "public:\n";
            strCommon += "\tIbuilder(void);\n";
            strCommon += "\t~Ibuilder(void);\n";
            strCommon += "\n";
            // doBuild is pure virtual, so each builder must supply its own parsing. getResult is
            // written once in the base and just returns iResult, which whatever doBuild ran last
            // has set.
            strCommon += "\tvirtual void doBuild(char *valueString) = 0;\n";
            strCommon += "\n";
            strCommon += "\t// Get back the built result,\n";
            strCommon += "\t// builders may build differently, but the result is the same\n";
            strCommon += "\tint getResult(void)\n";
            strCommon += "\t{\n";
            strCommon += "\t\tprintf(\"Ibuilder.getResult called\\n\");\n";
            strCommon += "\t\treturn iResult;\n";
            strCommon += "\t}\n";
            strCommon += "\n";
            strCommon += "protected:\n";
            strCommon += "\tint iResult;\n";
            strCommon += "\tproduct *oproduct;\n";
            strCommon += "};\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include \"Ibuilder.h\"\n";
            strCommon += "\n";
            strCommon += "// File: Ibuilder.cpp\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "Ibuilder::Ibuilder(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"Ibuilder created\\n\");\n";
            // Starts with a zero result and no product. doBuild creates the product on first use,
            // and the destructor checks the pointer against zero before deleting it.
            strCommon += "\tiResult = 0;\n";
            strCommon += "\toproduct = 0;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "Ibuilder::~Ibuilder(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"Ibuilder deleted\\n\");\n";
            // The builder owns its product. It deletes the product when the builder itself is
            // destroyed, then clears the pointer.
            strCommon += "\tif (oproduct != 0)\n";
            strCommon += "\t\tdelete oproduct;\n";
            strCommon += "\toproduct = 0;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            this.AddSrcCpp(strCommon, 0);

            // The C# Ibuilder is a true interface with no fields. So each C# builder below
            // declares its own oProduct and iResult and implements getResult itself, where the C++
            // builders inherit both from the base.
            strCommon = "\n";
            strCommon += "using System;\n";
            strCommon += "\n";
            strCommon += "// File: Ibuilder.cs\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "\tpublic interface Ibuilder\n";
            strCommon += "\t{\n";
            strCommon += "\t\t// Build it\n";
            strCommon += "\t\tvoid doBuild(string valueString);\n";
            strCommon += "\n";
            strCommon += "\t\t// Get back the built result\n";
            strCommon += "\t\tint getResult();\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            this.AddSrcCSharp(strCommon, 0);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // The page describes the input format that both doBuild methods parse: one character
            // per value and a single delimiter character between values. The example string
            // 2-8-3-6 is the same one the sample main and the watch pages use.
            strCommon = "The 'doBuild' method is passed in a parameter string, values separated by either dashes ";
            strCommon += "or commas.\n\nWe are also keeping this example simple by using values of only one digit ";
            strCommon += "each.\n\nThe values passed into this string instruct the builder how to build the product.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("   // Build, using the string passed in");
            this.AddCodeCpp("   // e.g.   oBuilder->doBuild(\"2-8-3-6\");");
            this.AddCodeCpp("   void doBuild(char *valueString);");

            this.AddCodeCSharp("   // Build, using the string passed in");
            this.AddCodeCSharp("   // e.g.   oBuilder.doBuild(\"2-8-3-6\");");
            this.AddCodeCSharp("   void doBuild(string valueString) ...");

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // The page explains the "built or not" check through getResult. A fresh builder
            // reports 0, a completed build reports the product's key, and bad input reports -1.
            strCommon = "We also have a routine named 'getResult' that will return the result from a completely ";
            strCommon += "'built' object.\n\nWe can tell if the object was just created or was 'built' by the ";
            strCommon += "value returned.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("   // Get back the built result,");
            this.AddCodeCpp("   // builders may build differently, but the result is the same");
            this.AddCodeCpp("   int getResult(void);");

            this.AddCodeCSharp("   // Get back the built result,");
            this.AddCodeCSharp("   // builders may build differently, but the result is the same");
            this.AddCodeCSharp("   int getResult() ...");

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // Both builders are registered on one page, since the page presents them together as
            // two ways of building the same product.
            this.AddClass("builderDash");
            this.AddClass("builderCommas");

            strCommon = "We now create two classes using the 'Ibuilder' interface, we name them 'builderDash' ";
            strCommon += "and 'builderCommas'.\n\nThese two classes represent two ways to build the same thing.";
            strCommon += "\n\nThe difference we have here is that one expects data separated by dashes and the ";
            strCommon += "other one expects data separated by commas.\n\nWe could also have one read from the ";
            strCommon += "registery and one read from a file.";
            this.AddDescr1(strCommon);

            // strHeader now holds the builderDash block. It must keep that value until the C#
            // builderDash listing splices it in further down. The builderCommas blocks use
            // strTemp, so they never disturb it.
            strHeader =  "// Pattern: Builder\n";
            strHeader += "// Object: builderDash\n";
            strHeader += "// Purpose: Builder that uses 'dashes'\n";
            strHeader += "// Relationships: Uses Ibuilder interface\n";
            strHeader += "// Methods:\n";
            strHeader += "//     doBuild - The string to build is passed in\n";
            strHeader += "//     getResult - Get back the built result\n";

            strCommon =  "#pragma once\n";
            strCommon += "// File: builderDash.h\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "#include \"Ibuilder.h\"\n";
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "class builderDash : public Ibuilder\n";
            strCommon += "{\n";
            strCommon += "public:\n";
            strCommon += "\tbuilderDash(void);\n";
            strCommon += "\t~builderDash(void);\n";
            strCommon += "\n";
            strCommon += "\t// Build using dashes as delimiters\n";
            strCommon += "\tvoid doBuild(char *valueString);\n";
            strCommon += "};\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include <string.h>\n";
            strCommon += "\n";
            strCommon += "#include \"builderDash.h\"\n";
            strCommon += "\n";
            strCommon += "// File: builderDash.cpp\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "builderDash::builderDash(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"builderDash constructor called\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "builderDash::~builderDash(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"builderDash deleted\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "void builderDash::doBuild(char *valueString)\n";
            strCommon += "{\n";
            // In the sample parser, i holds the string length, x is the character cursor, index
            // counts the digits used so far, and iVal keeps the first digit of each pair until its
            // partner arrives.
            strCommon += "\tint\t\tiSingleDigitNumber, i, x = 0, index, iVal = 0;\n";
            strCommon += "\n";
            strCommon += "\tprintf(\"builderDash doBuild called\\n\");\n";
            // Creates the product only when none exists. So a second doBuild on the same builder
            // reuses the same product and overwrites its fields.
            strCommon += "\tif (oproduct == 0)\n";
            strCommon += "\t\toproduct = new product();\n";
            strCommon += "\n";
            strCommon += "\ti = (int)strlen(valueString);\n";
            strCommon += "\tindex = 0;\n";
            strCommon += "\twhile (x < i)\n";
            strCommon += "\t{\n";
            strCommon += "\t\tswitch (valueString[x])\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\tcase '0': iSingleDigitNumber = 0; break;\n";
            strCommon += "\t\tcase '1': iSingleDigitNumber = 1; break;\n";
            strCommon += "\t\tcase '2': iSingleDigitNumber = 2; break;\n";
            strCommon += "\t\tcase '3': iSingleDigitNumber = 3; break;\n";
            strCommon += "\t\tcase '4': iSingleDigitNumber = 4; break;\n";
            strCommon += "\t\tcase '5': iSingleDigitNumber = 5; break;\n";
            strCommon += "\t\tcase '6': iSingleDigitNumber = 6; break;\n";
            strCommon += "\t\tcase '7': iSingleDigitNumber = 7; break;\n";
            strCommon += "\t\tcase '8': iSingleDigitNumber = 8; break;\n";
            strCommon += "\t\tcase '9': iSingleDigitNumber = 9; break;\n";
            // The delimiter maps to -1 so the same switch can read digits and separators. The
            // check below treats any negative value as "skip this character".
            strCommon += "\t\tcase '-': iSingleDigitNumber = -1; break;\n";
            // Any other character stops the build with iResult set to -1. For the dash builder, a
            // comma or a space counts as such a character. Pairs already passed to the product
            // before that point stay set.
            strCommon += "\t\tdefault:\n";
            strCommon += "\t\t\t// ERROR if we get here, bail out\n";
            strCommon += "\t\t\tiResult = -1;\n";
            strCommon += "\t\t\treturn;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            // The delimiter advances only the cursor, not index, so it never counts as a value.
            // Because of this, "2836" parses the same way as "2-8-3-6".
            strCommon += "\t\tif (iSingleDigitNumber < 0)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tx++;\n";
            strCommon += "\t\t\tcontinue;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            // Digits are consumed in pairs. Digit 0 is held in iVal, and digit 1 completes
            // setHeightWidth. Digit 2 is held, and digit 3 completes setPosition and reads the
            // key. For 2-8-3-6 this gives setHeightWidth(2,8), then setPosition(3,6), then key 34.
            // A fifth digit matches no case and is ignored.
            strCommon += "\t\tswitch (index)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\tcase 0: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\tcase 1:\n";
            strCommon += "\t\t\toproduct->setHeightWidth(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\tbreak;\n";
            strCommon += "\t\tcase 2: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\tcase 3:\n";
            strCommon += "\t\t\toproduct->setPosition(iVal,iSingleDigitNumber);\n";
            // iResult changes only when the fourth digit arrives. With fewer than four digits, the
            // builder keeps its earlier result, which is 0 on a new builder.
            strCommon += "\t\t\tiResult = oproduct->getKey();\n";
            strCommon += "\t\t\tbreak;\n";
            strCommon += "\t\t}\n";
            strCommon += "\t\tindex++;\n";
            strCommon += "\t\tx++;\n";
            strCommon += "\t}\n";
            strCommon += "printf(\"builderDash.doBuild end\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "\n";

            // The builderCommas comment block goes in its own variable so that strHeader keeps the
            // builderDash block for later use.
            string strTemp =  "// Pattern: Builder\n";
            strTemp += "// Object: builderCommas\n";
            strTemp += "// Purpose: Builder that uses 'commas'\n";
            strTemp += "// Relationships: Uses Ibuilder interface\n";
            strTemp += "// Methods:\n";
            strTemp += "//     doBuild - The string to build is passed in\n";
            strTemp += "//     getResult - Get back the built result\n";
            // Deliberately appended with += and not reset. The builderCommas .h and .cpp text
            // continues the same string as builderDash, so both C++ builders go out in the single
            // AddSrcCpp call below.
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#pragma once\n";
            strCommon += "// File: builderCommas.h\n";
            strCommon += strTemp;
            strCommon += "\n";
            strCommon += "#include \"Ibuilder.h\"\n";
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "class builderCommas : public Ibuilder\n";
            strCommon += "{\n";
            strCommon += "public:\n";
            strCommon += "\tbuilderCommas(void);\n";
            strCommon += "\t~builderCommas(void);\n";
            strCommon += "\n";
            strCommon += "\t// Build using commas as delimiters\n";
            strCommon += "\tvoid doBuild(char *valueString);\n";
            strCommon += "};\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include <string.h>\n";
            strCommon += "\n";
            strCommon += "#include \"builderCommas.h\"\n";
            strCommon += "\n";
            strCommon += "// File: builderCommas.cpp\n";
            strCommon += strTemp;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "builderCommas::builderCommas(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"builderCommas constructor called\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "builderCommas::~builderCommas(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"builderCommas deleted\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "void builderCommas::doBuild(char *valueString)\n";
            strCommon += "{\n";
            strCommon += "\tint iSingleDigitNumber, i, x = 0, index, iVal = 0;\n";
            strCommon += "\n";
            strCommon += "\tprintf(\"builderCommas doBuild\\n\");\n";
            strCommon += "\tif (oproduct == 0)\n";
            strCommon += "\t\toproduct = new product();\n";
            strCommon += "\n";
            strCommon += "\ti = (int)strlen(valueString);\n";
            strCommon += "\tindex = 0;\n";
            strCommon += "\twhile (x < i)\n";
            strCommon += "\t{\n";
            strCommon += "\t\tswitch (valueString[x])\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\tcase '0': iSingleDigitNumber = 0; break;\n";
            strCommon += "\t\tcase '1': iSingleDigitNumber = 1; break;\n";
            strCommon += "\t\tcase '2': iSingleDigitNumber = 2; break;\n";
            strCommon += "\t\tcase '3': iSingleDigitNumber = 3; break;\n";
            strCommon += "\t\tcase '4': iSingleDigitNumber = 4; break;\n";
            strCommon += "\t\tcase '5': iSingleDigitNumber = 5; break;\n";
            strCommon += "\t\tcase '6': iSingleDigitNumber = 6; break;\n";
            strCommon += "\t\tcase '7': iSingleDigitNumber = 7; break;\n";
            strCommon += "\t\tcase '8': iSingleDigitNumber = 8; break;\n";
            strCommon += "\t\tcase '9': iSingleDigitNumber = 9; break;\n";
            // The only change from the dash parser is the delimiter. A comma marks a gap here, and
            // a dash falls to the default case and gives -1.
            strCommon += "\t\tcase ',': iSingleDigitNumber = -1; break;\n";
            strCommon += "\t\tdefault:\n";
            strCommon += "\t\t\t// ERROR if we get here, bail out\n";
            strCommon += "\t\t\tiResult = -1;\n";
            strCommon += "\t\t\treturn;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tif (iSingleDigitNumber < 0)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tx++;\n";
            strCommon += "\t\t\tcontinue;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tswitch (index)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\tcase 0: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\tcase 1:\n";
            strCommon += "\t\t\toproduct->setHeightWidth(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\tbreak;\n";
            strCommon += "\t\tcase 2: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\tcase 3:\n";
            strCommon += "\t\t\toproduct->setPosition(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\tiResult = oproduct->getKey();\n";
            strCommon += "\t\t\tbreak;\n";
            strCommon += "\t\t}\n";
            strCommon += "\t\tindex++;\n";
            strCommon += "\t\tx++;\n";
            strCommon += "\t}\n";
            strCommon += "\tprintf(\"builderCommas.doBuild end\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            // Sends both C++ builder listings in one call, since strCommon has held the dash and
            // comma text together since the equals-sign rule line.
            this.AddSrcCpp(strCommon, 0);

            strCommon = "\n";
            strCommon += "using System;\n";
            strCommon += "\n";
            strCommon += "// File: builderDash.cs\n";
            // Uses strHeader, which was last set to the builderDash block. Reassigning strHeader
            // anywhere between that point and here would give this listing the wrong header.
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "\tpublic class builderDash : Ibuilder\n";
            strCommon += "\t{\n";
            strCommon += "\t\tpublic builderDash()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"builderDash constructor called\");\n";
            // The C# builder has no base class holding state, so its constructor itself sets the
            // product reference to null and the result to 0.
            strCommon += "\t\t\toProduct = null;\n";
            strCommon += "\t\t\tiResult = 0;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tpublic void doBuild(string valueString)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tint iSingleDigitNumber, i, x = 0, index, iVal = 0;\n";
            strCommon += "\t\t\tstring str;\n";
            strCommon += "\n";
            strCommon += "\t\t\tstr = \"builderDash.doBuild called with '\" + valueString + \"'\";\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\tif (oProduct == null)\n";
            strCommon += "\t\t\t\toProduct = new product();\n";
            strCommon += "\n";
            // The log line above accepts a null valueString, because string concatenation treats
            // null as empty. The Length read here throws NullReferenceException for a null
            // argument. An empty string skips the loop and leaves iResult as it was.
            strCommon += "\t\t\ti = (int)valueString.Length;\n";
            strCommon += "\t\t\tindex = 0;\n";
            strCommon += "\t\t\twhile (x < i)\n";
            strCommon += "\t\t\t{\n";
            strCommon += "\t\t\t\tswitch (valueString[x])\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tcase '0': iSingleDigitNumber = 0; break;\n";
            strCommon += "\t\t\t\t\tcase '1': iSingleDigitNumber = 1; break;\n";
            strCommon += "\t\t\t\t\tcase '2': iSingleDigitNumber = 2; break;\n";
            strCommon += "\t\t\t\t\tcase '3': iSingleDigitNumber = 3; break;\n";
            strCommon += "\t\t\t\t\tcase '4': iSingleDigitNumber = 4; break;\n";
            strCommon += "\t\t\t\t\tcase '5': iSingleDigitNumber = 5; break;\n";
            strCommon += "\t\t\t\t\tcase '6': iSingleDigitNumber = 6; break;\n";
            strCommon += "\t\t\t\t\tcase '7': iSingleDigitNumber = 7; break;\n";
            strCommon += "\t\t\t\t\tcase '8': iSingleDigitNumber = 8; break;\n";
            strCommon += "\t\t\t\t\tcase '9': iSingleDigitNumber = 9; break;\n";
            strCommon += "\t\t\t\t\tcase '-': iSingleDigitNumber = -1; break;\n";
            strCommon += "\t\t\t\t\tdefault:\n";
            strCommon += "\t\t\t\t\t\t// ERROR if we get here, bail out\n";
            strCommon += "\t\t\t\t\t\tiResult = -1;\n";
            strCommon += "\t\t\t\t\t\treturn;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t\t\tif (iSingleDigitNumber < 0)\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tx++;\n";
            strCommon += "\t\t\t\t\tcontinue;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t\t\tswitch (index)\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tcase 0: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\t\t\t\tcase 1:\n";
            strCommon += "\t\t\t\t\t\toProduct.setHeightWidth(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\t\t\t\tbreak;\n";
            strCommon += "\t\t\t\t\tcase 2: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\t\t\t\tcase 3:\n";
            strCommon += "\t\t\t\t\t\toProduct.setPosition(iVal,iSingleDigitNumber);\n";
            // As in the C++ text, the key is stored only after the fourth digit. This value is
            // what getResult logs and returns, such as 34 for 2-8-3-6.
            strCommon += "\t\t\t\t\t\tiResult = oProduct.getKey();\n";
            strCommon += "\t\t\t\t\t\tbreak;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\t\t\t\tindex++;\n";
            strCommon += "\t\t\t\tx++;\n";
            strCommon += "\t\t\t}\n";
            strCommon += "\t\t\tstr = \"builderDash.doBuild end\";\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t// Get back the built result\n";
            strCommon += "\t\tpublic int getResult()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"builderDash.getResult called, returning \" + iResult.ToString());\n";
            strCommon += "\t\t\treturn iResult;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tprivate product\toProduct;\n";
            strCommon += "\t\tprivate int\t\tiResult;\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "using System;\n";
            strCommon += "\n";
            strCommon += "// File: builderCommas.cs\n";
            // Rebuilds the builderCommas block with the same text it had for the C++ listing, then
            // splices it in for builderCommas.cs.
            strTemp =  "// Pattern: Builder\n";
            strTemp += "// Object: builderCommas\n";
            strTemp += "// Purpose: Builder that uses 'commas'\n";
            strTemp += "// Relationships: Uses Ibuilder interface\n";
            strTemp += "// Methods:\n";
            strTemp += "//     doBuild - The string to build is passed in\n";
            strTemp += "//     getResult - Get back the built result\n";
            strCommon += strTemp;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "\tpublic class builderCommas : Ibuilder\n";
            strCommon += "\t{\n";
            strCommon += "\t\tpublic builderCommas()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"builderCommas constructor called\");\n";
            strCommon += "\t\t\toProduct = null;\n";
            strCommon += "\t\t\tiResult = 0;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tpublic void doBuild(string valueString)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tint iSingleDigitNumber, i, x = 0, index, iVal = 0;\n";
            strCommon += "\t\t\tstring str;\n";
            strCommon += "\n";
            strCommon += "\t\t\tstr = \"builderCommas.doBuild called with '\" + valueString + \"'\";\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\tif (oProduct == null)\n";
            strCommon += "\t\t\t\toProduct = new product();\n";
            strCommon += "\n";
            strCommon += "\t\t\ti = (int)valueString.Length;\n";
            strCommon += "\t\t\tindex = 0;\n";
            strCommon += "\t\t\twhile (x < i)\n";
            strCommon += "\t\t\t{\n";
            strCommon += "\t\t\t\tswitch (valueString[x])\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tcase '0': iSingleDigitNumber = 0; break;\n";
            strCommon += "\t\t\t\t\tcase '1': iSingleDigitNumber = 1; break;\n";
            strCommon += "\t\t\t\t\tcase '2': iSingleDigitNumber = 2; break;\n";
            strCommon += "\t\t\t\t\tcase '3': iSingleDigitNumber = 3; break;\n";
            strCommon += "\t\t\t\t\tcase '4': iSingleDigitNumber = 4; break;\n";
            strCommon += "\t\t\t\t\tcase '5': iSingleDigitNumber = 5; break;\n";
            strCommon += "\t\t\t\t\tcase '6': iSingleDigitNumber = 6; break;\n";
            strCommon += "\t\t\t\t\tcase '7': iSingleDigitNumber = 7; break;\n";
            strCommon += "\t\t\t\t\tcase '8': iSingleDigitNumber = 8; break;\n";
            strCommon += "\t\t\t\t\tcase '9': iSingleDigitNumber = 9; break;\n";
            strCommon += "\t\t\t\t\tcase ',': iSingleDigitNumber = -1; break;\n";
            strCommon += "\t\t\t\t\tdefault:\n";
            strCommon += "\t\t\t\t\t\t// ERROR if we get here, bail out\n";
            strCommon += "\t\t\t\t\t\tiResult = -1;\n";
            strCommon += "\t\t\t\t\t\treturn;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t\t\tif (iSingleDigitNumber < 0)\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tx++;\n";
            strCommon += "\t\t\t\t\tcontinue;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t\t\tswitch (index)\n";
            strCommon += "\t\t\t\t{\n";
            strCommon += "\t\t\t\t\tcase 0: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\t\t\t\tcase 1:\n";
            strCommon += "\t\t\t\t\t\toProduct.setHeightWidth(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\t\t\t\tbreak;\n";
            strCommon += "\t\t\t\t\tcase 2: iVal = iSingleDigitNumber; break;\n";
            strCommon += "\t\t\t\t\tcase 3:\n";
            strCommon += "\t\t\t\t\t\toProduct.setPosition(iVal,iSingleDigitNumber);\n";
            strCommon += "\t\t\t\t\t\tiResult = oProduct.getKey();\n";
            strCommon += "\t\t\t\t\t\tbreak;\n";
            strCommon += "\t\t\t\t}\n";
            strCommon += "\t\t\t\tindex++;\n";
            strCommon += "\t\t\t\tx++;\n";
            strCommon += "\t\t\t}\n";
            strCommon += "\t\t\tstr = \"builderCommas.doBuild end\";\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t// Get back the built result\n";
            strCommon += "\t\tpublic int getResult()\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"builderCommas.getResult called, returning \" + iResult.ToString());\n";
            strCommon += "\t\t\treturn iResult;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\tprivate product\toProduct;\n";
            strCommon += "\t\tprivate int\t\tiResult;\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            // Both C# builder listings go out together, matching the single C++ call for the two
            // builders.
            this.AddSrcCSharp(strCommon, 0);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // This page points back at the doBuild listings and restates the four-digit flow in
            // prose: two values for size, two for position, then the key.
            strCommon = "Take a look at the code in each of these builders. Look at the 'doBuild' method.\n\n";
            strCommon += "You will see a simple loop.";
            strCommon += "\n\nIt takes the first 2 values and then sends these to the 'setHeightWidth' ";
            strCommon += "method in the product.";
            strCommon += "\n\nIt takes the next 2 values and then sends these to the 'setPosition' ";
            strCommon += "method in the product.";
            strCommon += "\n\nAfter that, it calls the 'getKey' method and gets a result from the product.";
            strCommon += "\n\nIt is now built.";
            this.AddDescr1(strCommon);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            this.AddClass("director");

            // The director takes its builder through the constructor, and the page says so. The
            // prose also mentions another way, where the director creates the builder from an
            // enum, but no listing in this file shows that form.
            strCommon = "To allow us to use any derived 'Ibuilder', we create a 'director' class that takes";
            strCommon += " the builder to be used in it's constructor.";
            strCommon += "\n\nAnother way would be to pass in an enum and then allow the 'director' to create the";
            strCommon += " builder itself.";
            strCommon += "\n";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("class director");
            this.AddCodeCpp("{");
            this.AddCodeCpp("public:");
            this.AddCodeCpp("   director(Ibuilder *builder);");
            this.AddCodeCpp("   ~director(void);");

            this.AddCodeCSharp("public class director");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("public director(Ibuilder builder) ...");

            // Adds a trailing ellipsis to the C++ snippet after the C# snippet lines.
            this.AddCodeCpp("...");

            strHeader =  "// Pattern: Builder\n";
            strHeader += "// Object: director\n";
            strHeader += "// Purpose: Director that can use different builders, with a common interface\n";
            strHeader += "// Relationships: Base class, so none.  Requires 'Ibuilder' because it is a\n";
            strHeader += "//    parameter sent into the constructor\n";
            strHeader += "// Methods:\n";
            strHeader += "//     director - Constructor takes the builder to be used\n";
            strHeader += "//     construct - Send construct string to the builder\n";
            strHeader += "//     getResult - Returns a result that says if the object was build properly\n";

            // The director header lists a constructor that takes an Ibuilder pointer, construct
            // and getResult, and one private builder pointer. It includes Ibuilder.h only because
            // the constructor parameter needs that type.
            strCommon =  "#pragma once\n";
            strCommon += "#include \"Ibuilder.h\"\n";
            strCommon += "\n";
            strCommon += "// File: director.h\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "class director\n";
            strCommon += "{\n";
            strCommon += "public:\n";
            strCommon += "\tdirector(Ibuilder *builder);\n";
            strCommon += "\t~director(void);\n";
            strCommon += "\n";
            strCommon += "\t// Build what we want from products\n";
            strCommon += "\tvoid construct(char *valueString);\n";
            strCommon += "\n";
            strCommon += "\t// Get back the built result\n";
            strCommon += "\tint getResult(void);\n";
            strCommon += "\n";
            strCommon += "private:\n";
            strCommon += "\tIbuilder *oBuilder;\n";
            strCommon += "};\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            strCommon += "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include \"director.h\"\n";
            strCommon += "\n";
            strCommon += "// File: director.cpp\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "director::director(Ibuilder *builder)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"director constructor called\\n\");\n";
            // Stores the pointer it is given. The director destructor text only prints, so the
            // builder's lifetime stays with whoever created it.
            strCommon += "\toBuilder = builder;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "director::~director(void)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"director deleted\\n\");\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// Build what we want from products\n";
            strCommon += "void director::construct(char *valueString)\n";
            strCommon += "{\n";
            strCommon += "\tprintf(\"director construct\\n\");\n";
            strCommon += "\t// Make sure we have a builder, else exit\n";
            // With no builder, construct returns silently and nothing is built. getResult then
            // returns its default of 0.
            strCommon += "\tif (oBuilder == 0)\n";
            strCommon += "\t\treturn;\n";
            strCommon += "\n";
            strCommon += "\toBuilder->doBuild(valueString);\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// Get back the built result\n";
            strCommon += "int director::getResult(void)\n";
            strCommon += "{\n";
            // res starts at 0. A director without a builder therefore reports the same value as a
            // builder whose product was never built.
            strCommon += "\tint res = 0;\n";
            strCommon += "\n";
            strCommon += "\tprintf(\"director getResult\\n\");\n";
            strCommon += "\tif (oBuilder != 0)\n";
            strCommon += "\t\tres = oBuilder->getResult();\n";
            strCommon += "\n";
            strCommon += "\treturn res;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "} // namespace Patterns\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            this.AddSrcCpp(strCommon, 0);

            // The C# director mirrors the C++ one. It holds an Ibuilder reference, construct
            // forwards to doBuild after a null check, and getResult forwards to the builder and
            // logs the value returned.
            strCommon = "\n";
            strCommon += "using System;\n";
            strCommon += "\n";
            strCommon += "// File: director.cs\n";
            strCommon += strHeader;
            strCommon += "\n";
            strCommon += "namespace Patterns\n";
            strCommon += "{\n";
            strCommon += "\n";
            strCommon += "\tpublic class director\n";
            strCommon += "\t{\n";
            strCommon += "\t\tpublic director(Ibuilder builder)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tConsole.WriteLine(\"director constructor called\");\n";
            strCommon += "\t\t\toBuilder = builder;\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t\t// Build what we want from Products\n";
            strCommon += "\t\tpublic void construct(string valueString)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tstring str;\n";
            strCommon += "\t\t\tstr = \"director.construct called with '\" + valueString + \"'\";\n";
            strCommon += "\t\t\tConsole.WriteLine(str);\n";
            strCommon += "\t\t\t// Make sure we have a builder, else exit\n";
            // Same guard as in the C++ version: a null builder makes construct do nothing, and no
            // exception is raised.
            strCommon += "\t\t\tif (oBuilder == null)\n";
            strCommon += "\t\t\t\treturn;\n";
            strCommon += "\n";
            strCommon += "\t\t\toBuilder.doBuild(valueString);\n";
            strCommon += "\t\t}\n";
            strCommon += "\n";
            strCommon += "\t// Get back the built result\n";
            strCommon += "\tpublic int getResult()\n";
            strCommon += "\t{\n";
            strCommon += "\t\tint\tres = 0;\n";
            strCommon += "\n";
            strCommon += "\t\tConsole.WriteLine(\"director.getResult called\");\n";
            strCommon += "\t\tif (oBuilder != null)\n";
            strCommon += "\t\t\tres = oBuilder.getResult();\n";
            strCommon += "\t\tConsole.WriteLine(\"director.getResult returning \" + res.ToString());\n";
            strCommon += "\n";
            strCommon += "\t\treturn res;\n";
            strCommon += "\t}\n";
            strCommon += "\n";
            strCommon += "\tprivate Ibuilder\t\toBuilder;\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            this.AddSrcCSharp(strCommon, 0);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // This page and the next restate, as snippets, the director members already shown in
            // full in the listings above. They need to change whenever the director listings
            // change.
            strCommon = "In the 'director' class, we store the builder passed in through the constructor.";
            strCommon += "\n\n";
            strCommon += "We have two calls to the director:";
            strCommon += "\na) The first call is 'construct', this will construct the product using the builder.";
            strCommon += "\nb) The second call is 'getResult', this will return a 'key' from the product";
            strCommon += "that is not correct until the product has been built properly.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("...");
            this.AddCodeCpp("   void construct(char *valueString);  // Build what we want from Products");
            this.AddCodeCpp("   int getResult(void);  // Get back the built result");
            this.AddCodeCpp("private:");
            this.AddCodeCpp("   Ibuilder *oBuilder;");

            this.AddCodeCSharp("   public void construct(string valueString) ...  // Build what we want from Products");
            this.AddCodeCSharp("   public int getResult() ...  // Get back the built result");
            this.AddCodeCSharp("private Ibuilder   oBuilder;");

            this.AddCodeCpp("...");

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // Shows construct on its own so the page can stress that the director only forwards to
            // whatever Ibuilder it holds.
            strCommon = "This 'director' class knows about the standard 'Ibuilder' methods and will use them to ";
            strCommon += "call the builder that was given to it.\n\n";
            strCommon += "It will also return the result.\n";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("void director::construct(char *valueString)");
            this.AddCodeCpp(" {");
            this.AddCodeCpp("   // Make sure we have a builder, else exit");
            this.AddCodeCpp("   if (oBuilder == 0)");
            this.AddCodeCpp("      return;");
            this.AddCodeCpp("   oBuilder->doBuild(valueString);");
            this.AddCodeCpp("}");

            this.AddCodeCSharp("public void construct(string valueString)");
            this.AddCodeCSharp(" {");
            this.AddCodeCSharp("   // Make sure we have a builder, else exit");
            this.AddCodeCSharp("   if (oBuilder == null)");
            this.AddCodeCSharp("      return;");
            this.AddCodeCSharp("   oBuilder.doBuild(valueString);");
            this.AddCodeCSharp("}");

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // Summary page with prose only. It adds no code, listing or class.
            strCommon = "So, the builder is simply a way to create an object and set it up in a way that the ";
            strCommon += "caller expects it to be in.\n\n";
            strCommon += "This could be a simple setting of a few values, or it could be a more complex setup ";
            strCommon += "procedure like logging onto a network and creating a connection.\n\n";
            strCommon += "Builder - Encapsulate complex object setup\n";
            this.AddDescr1(strCommon);

            this.DoneExplainPage(); // ---------------------------------
            this.CreateExplainPage();   // -----------------------------

            // This page carries the runnable samples. The snippet is only braces and ellipses, and
            // the full C++ and C# programs follow as listings.
            strCommon = "* Now we create a small test fragment so we can walk through the ";
            strCommon += "pattern to see how it works.\n";
            strCommon += "\n";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("{");
            this.AddCodeCpp("...");
            this.AddCodeCpp("...");
            this.AddCodeCpp("}");

            this.AddCodeCSharp("...");
            this.AddCodeCSharp("static void Main(string[] args)");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("...");
            this.AddCodeCSharp("}");
            this.AddCodeCSharp("...");

            // The C++ sample program includes tchar.h and uses _tmain with _TCHAR, so it builds as
            // a Windows console program. It creates builderDash, wraps it in a director, builds
            // from 2-8-3-6, then reads the result.
            strCommon = "\n";
            strCommon += "#include <stdio.h>\n";
            strCommon += "#include <tchar.h>\n";
            strCommon += "\n";
            strCommon += "#include \"Ibuilder.h\"\n";
            strCommon += "#include \"builderDash.h\"\n";
            strCommon += "#include \"director.h\"\n";
            strCommon += "\n";
            strCommon += "using namespace Patterns;\n";
            strCommon += "\n";
            strCommon += "int _tmain(int argc, _TCHAR* argv[])\n";
            strCommon += "{\n";
            strCommon += "\tIbuilder *oBuilder = NULL;\n";
            strCommon += "\n";
            strCommon += "\t// Select the builder that we want to use this time\n";
            strCommon += "\toBuilder = new builderDash();\n";
            strCommon += "\n";
            strCommon += "\tdirector *oDirector = NULL;\n";
            strCommon += "\t// Make a director, using the builder we have selected\n";
            strCommon += "\toDirector = new director(oBuilder);\n";
            strCommon += "\n";
            // Starts at -1 and is replaced by getResult. With the sample input it ends as 34.
            strCommon += "\tint pResult = -1;\n";
            strCommon += "\toDirector->construct(\"2-8-3-6\");  // Build what we want from Products\n";
            strCommon += "\n";
            strCommon += "\t// Get back the buil\n";
            strCommon += "\tpResult = oDirector->getResult();\n";
            strCommon += "\n";
            strCommon += "\t// Wait for user to signal they are done\n";
            strCommon += "\tprintf(\"\\nPress an key to quit...\");\n";
            strCommon += "\tgetchar();\n";
            strCommon += "\treturn 0;\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            this.AddSrcCpp(strCommon, 0);

            // The C# program runs the same steps as the C++ one, inside namespace App_Builder. Its
            // console output is what the results page on the last watch page copies.
            strCommon = "\n";
            strCommon += "using System;\n";
            strCommon += "using System.Collections.Generic;\n";
            strCommon += "using System.Linq;\n";
            strCommon += "using System.Text;\n";
            strCommon += "\n";
            strCommon += "using Patterns;\n";
            strCommon += "\n";
            strCommon += "namespace App_Builder\n";
            strCommon += "{\n";
            strCommon += "\tclass Program\n";
            strCommon += "\t{\n";
            strCommon += "\t\tstatic void Main(string[] args)\n";
            strCommon += "\t\t{\n";
            strCommon += "\t\t\tIbuilder oBuilder = null;\n";
            strCommon += "\n";
            strCommon += "\t\t\t// Select the builder that we want to use this time\n";
            strCommon += "\t\t\toBuilder = new builderDash();\n";
            strCommon += "\n";
            strCommon += "\t\t\tdirector oDirector = null;\n";
            strCommon += "\t\t\t// Make a director, using the builder we have selected\n";
            strCommon += "\t\t\toDirector = new director(oBuilder);\n";
            strCommon += "\n";
            strCommon += "\t\t\tint pResult = -1;\n";
            // The input string here must match the one on the watch pages and in the results
            // transcript. Changing it means recomputing the logged values and the key by hand.
            strCommon += "\t\t\toDirector.construct(\"2-8-3-6\");  // Build what we want from Products\n";
            strCommon += "\n";
            strCommon += "\t\t\t// Get back the built\n";
            strCommon += "\t\t\tpResult = oDirector.getResult();\n";
            strCommon += "\t\t\t \n";
            strCommon += "\t\t\t// Wait for user to signal they are done\n";
            strCommon += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            strCommon += "\t\t\tConsole.ReadKey();\n";
            strCommon += "\t\t}\n";
            strCommon += "\t}\n";
            strCommon += "}\n";
            strCommon += "\n";
            strCommon += "// ==========================================\n";
            this.AddSrcCSharp(strCommon, 0);

            this.DoneExplainPage(); // ---------------------------------
        }

        /// <summary>
        /// Fills the step-by-step pages that follow the sample run. It has eight CreateWorkPage and
        /// DoneWorkPage pairs, each holding a description and matching C++ and C# snippets. The
        /// last page holds only the output transcript.
        /// </summary>
        private void MakeWatchPages()
        {
            // Resets the watch counter before any work page is made. The constructor adds it into
            // _NumOfSteps after this method returns.
            _iNumWatchSteps = 0;

            this.CreateWorkPage();

            // The first work page shows only how the builder is chosen: a builderDash is created
            // and held through the Ibuilder type.
            string strCommon = "WATCHING IT WORK - Checking the result.\n\nThe procedure to using the 'director' to ";
            strCommon += "build something is to first create the builder you want to use.\n\n";
            strCommon += "We will create the 'builderDash' object for our example.";
            this.AddDescr1(strCommon);

            // The C++ snippets on these pages name the variable oBuilderA, while the listing's
            // main uses oBuilder. Step 2 passes oBuilderA to the director, so a rename must cover
            // both pages.
            this.AddCodeCpp("Ibuilder  *oBuilderA = NULL;");
            this.AddCodeCpp("   ");
            this.AddCodeCpp("// Select the builder that we want to use this time");
            this.AddCodeCpp("oBuilderA = new builderDash();");

            this.AddCodeCSharp("Ibuilder  oBuilder = null;");
            this.AddCodeCSharp("   ");
            this.AddCodeCSharp("// Select the builder that we want to use this time");
            this.AddCodeCSharp("oBuilder = new builderDash();");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // Step 2 shows the builder being passed to the director's constructor, the only place
            // the director gets its builder.
            strCommon = "WATCHING IT WORK - step 2\n\nNext we create the 'director' and pass the builder in to ";
            strCommon += "it's constructor.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("director  *oDirector = NULL;");
            this.AddCodeCpp("   ");
            this.AddCodeCpp("// Make a director, using the builder we have selected");
            this.AddCodeCpp("oDirector = new director(oBuilderA);");

            this.AddCodeCSharp("director   oDirector = null;");
            this.AddCodeCSharp("   ");
            this.AddCodeCSharp("// Make a director, using the builder we have selected");
            this.AddCodeCSharp("oDirector = new director(oBuilder);");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // Step 3 shows both calls the caller makes, construct then getResult, with pResult
            // starting at -1 before the build.
            strCommon = "WATCHING IT WORK - step 3\n\nNext we issue a call to the 'director' to build the ";
            strCommon += "object, which in this case is a method call named 'construct'.\n\nWe could just ";
            strCommon += "call the build and then return the built object. But, in this example we are ";
            strCommon += "only going to return a value from the built object.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("int   pResult = -1;");
            this.AddCodeCpp("   ");
            this.AddCodeCpp("oDirector->construct(\"2-8-3-6\");  // Build what we want from Products");
            this.AddCodeCpp("   ");
            this.AddCodeCpp("// Get back the built");
            this.AddCodeCpp("pResult = oDirector->getResult();");

            this.AddCodeCSharp("int   pResult = -1;");
            this.AddCodeCSharp("   ");
            this.AddCodeCSharp("oDirector.construct(\"2-8-3-6\");  // Build what we want from Products");
            this.AddCodeCSharp("   ");
            this.AddCodeCSharp("// Get back the built");
            this.AddCodeCSharp("pResult = oDirector.getResult();");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // Step 4 repeats the director's null guard from the listing. The snippet puts the
            // comment on the if line instead of above it.
            strCommon = "WATCHING IT WORK - step 4\n\nThe 'director' just passes the construct method call on to the ";
            strCommon += "builder that was given to it when the director was created.\n\nWe add a  ";
            strCommon += "safety check to make sure the builder is non-zero.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("void director::construct(char *valueString)");
            this.AddCodeCpp("{");
            this.AddCodeCpp("   if (oBuilder == 0)  // Make sure we have a builder, else exit");
            this.AddCodeCpp("      return;");
            this.AddCodeCpp("   oBuilder->doBuild(valueString);");
            this.AddCodeCpp("}");

            this.AddCodeCSharp("public void construct(string valueString)");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("   if (oBuilder == null)  // Make sure we have a builder, else exit");
            this.AddCodeCSharp("      return;");
            this.AddCodeCSharp("   oBuilder.doBuild(valueString);");
            this.AddCodeCSharp("}");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // Step 5 shows only the input string that the builder will parse.
            strCommon = "WATCHING IT WORK - step 5\n\nThe builders, for our example, simply parse the ";
            strCommon += "incoming string that was given to it when the director was created.\n\n";
            strCommon += "The call to the director is simply single digit values seperated by dashes.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("oDirector->construct(\"2-8-3-6\");  // Build what we want from Products");

            this.AddCodeCSharp("oDirector.construct(\"2-8-3-6\");  // Build what we want from Products");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // Step 6 shows only the builder lines that call the product. The ellipsis stands for
            // the parsing that comes between the two pairs of digits.
            strCommon = "WATCHING IT WORK - step 6\n\nThe builder first creates the 'product' object.\n";
            strCommon += "Then it walks the string and gets each value for a call to the 'product' ";
            strCommon += "object.  The product object fills in the 'setHeightWidth' and then the ";
            strCommon += "'setPosition' fields.";
            strCommon += "\n\nThe builder returns the key to the director.";
            this.AddDescr1(strCommon);

            this.AddCodeCpp("   oproduct->setHeightWidth(iVal,iSingleDigitNumber);");
            this.AddCodeCpp("...");
            this.AddCodeCpp("   oproduct->setPosition(iVal,iSingleDigitNumber);");
            this.AddCodeCpp("   iResult = oproduct->getKey();");

            this.AddCodeCSharp("   oProduct.setHeightWidth(iVal,iSingleDigitNumber);");
            this.AddCodeCSharp("...");
            this.AddCodeCSharp("   oProduct.setPosition(iVal,iSingleDigitNumber);");
            this.AddCodeCSharp("   iResult = oProduct.getKey();");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // The step 7 description is passed in three AddDescr1 calls rather than built as one
            // string like the other pages.
            this.AddDescr1("WATCHING IT WORK - step 7\n\n");
            this.AddDescr1("The 'director' can then call the builder to get the 'key', or result ");
            this.AddDescr1("that was given to it when the director was created.");

            this.AddCodeCpp("int director::getResult(void)");
            this.AddCodeCpp("{");
            this.AddCodeCpp("   int res = 0;");
            this.AddCodeCpp("   if (oBuilder != 0)  // Make sure we have a builder, else exit");
            this.AddCodeCpp("      res = oBuilder->getResult();");
            this.AddCodeCpp("   return res;");
            this.AddCodeCpp("}");

            this.AddCodeCSharp("public int getResult()");
            this.AddCodeCSharp("{");
            this.AddCodeCSharp("   int res = 0;");
            this.AddCodeCSharp("   if (oBuilder != null)  // Make sure we have a builder, else exit");
            this.AddCodeCSharp("      res = oBuilder.getResult();");
            this.AddCodeCSharp("   return res;");
            this.AddCodeCSharp("}");

            this.DoneWorkPage();

            this.CreateWorkPage();

            // The transcript is fixed text, not captured from a run. It follows the C# listings,
            // since only the C# product logs argument values. Each line matches a
            // Console.WriteLine in the listings, in order, so any change to the sample's log text
            // or input must be copied here by hand.
            strCommon = "WATCHING IT WORK - results\n";
            strCommon += "\n";
            strCommon += "builderDash constructor called\n";
            strCommon += "director constructor called\n";
            strCommon += "director.construct called with '2-8-3-6'\n";
            strCommon += "builderDash.doBuild called with '2-8-3-6'\n";
            strCommon += "product constructor called\n";
            strCommon += "product.setHeightWidth called, iHeight=2, iWidth=8\n";
            strCommon += "product.setPosition called, iHorz=3, iVert=6\n";
            // The key here is the worked value from the listings: setHeightWidth(2,8) and
            // setPosition(3,6) give (2*8)+(3*6) = 34, which the builder and then the director pass
            // back unchanged.
            strCommon += "product.getKey called, returning 34\n";
            strCommon += "builderDash.doBuild end\n";
            strCommon += "director.getResult called\n";
            strCommon += "builderDash.getResult called, returning 34\n";
            strCommon += "director.getResult returning 34\n";
            strCommon += "\n";
            strCommon += "Press an key to quit...\n";
            strCommon += "\n";
            this.AddDescr1(strCommon);

            this.DoneWorkPage();
        }
    }
}
