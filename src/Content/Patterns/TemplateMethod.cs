/*
 * Defines the Template pattern's teaching content as a PatternBase subclass. The constructor fills
 * inherited text and picture fields, then calls two builders that assemble pages from strings, and
 * finally totals the page steps. MakeExplainPages produces four explain pages: templateBase,
 * normalFile, encryptedFile and a test program. Each page opens with CreateExplainPage and closes
 * with DoneExplainPage, with a short signature snippet and a full C++ and C# listing added in
 * between. MakeWatchPages produces five work pages, each opened with CreateWorkPage and closed
 * with DoneWorkPage, and the last one shows the test program's console output. The listings are
 * plain text that is displayed and is never compiled here.
 */
using System;
using System.Linq;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Holds no fields of its own. Everything it produces goes into fields and page lists inherited
    /// from PatternBase, through the Add and Create calls below.
    /// </summary>
    class TemplateMethod : PatternBase
    {
        /// <summary>
        /// The order of the steps matters. Text fields and the picture are set first, the two page
        /// builders run next, and the step total is computed last so that it reads the counters the
        /// builders leave behind.
        /// </summary>
        public TemplateMethod()
            : base()
        {
            // _Header and _title are both the short name. _ToolTip, _what and _phrase are one-line
            // summaries, and _why is the long explanation.
            _Header           = "Template";
            _ToolTip          = "Pattern: Template - Define algorithm and let subclasses vary implementation.";
            _title            = "Template";
            _what             = "Template - Define the overall structure of an algorithm and let subclasses vary the implementation.";
            _phrase           = "High level general algorithm definition, expecting to be subclassed.";
            // The embedded "\n\n" separates the two paragraphs of the explanation, and the string
            // ends with a single newline.
            _why              = "The Template defines the overall structure of a large algorithm.  The subclasses of the template can then redefine the steps in the algorithm.\n\nA common procedure is for the Template base class to define an algorithm in very general terms.   The subclass then takes the more general method and may break it up into smaller steps to make it cleaner to implement.\n";
            // Resources.Template is a property of the generated resource class, so the image
            // resource must exist under that name or the project will not compile.
            _Picture          = PatternExpert.Properties.Resources.Template;
            // Both builders run inside the constructor, so every TemplateMethod instance builds
            // its full set of pages once, when it is created.
            MakeExplainPages();
            MakeWatchPages();


            // The total is two more than the sum of the two counters. For example, if the builders
            // left the counters at 4 and 5, _NumOfSteps would be 11. Moving this line above the
            // builder calls would make it read the counters before the builders set them.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Builds the four explain pages in sequence, reusing sTmp and sTmp2 as scratch strings. A
        /// typical class page adds, in this order, the class name, a description, short C++ and C#
        /// signature lines, the full C++ listing and the full C# listing.
        /// </summary>
        private void MakeExplainPages()
        {
            // Sets the explain counter to zero before any page is created, so the total in the
            // constructor counts only the pages built below.
            _iNumExplainSteps = 0;

            // The templateBase page runs from here to the next DoneExplainPage call.
            CreateExplainPage();
            // Class: templateBase
            AddClass("templateBase");
            // sTmp first holds the prose description. It is reassigned further down to hold each
            // full listing in turn.
            string sTmp = "We will first create a base class that we will call 'templateBase'.\n\n";
            sTmp += "This is the template for various implementations of reading and writing files.\n";
            sTmp += "Each class based off this file can implement these general steps in as many local steps as needed to accomplish the same task.";
            AddDescr1(sTmp);
            // The short snippets give the opening lines of the class in each language, in contrast
            // to the complete listings built below.
            AddCodeCpp("class templateBase");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  templateBase(void);");
            AddCodeCpp("  ~templateBase(void);");
            AddCodeCSharp("class templateBase");
            AddCodeCSharp("{");
            AddCodeCSharp("  public templateBase() ...");
            // sTmp2 is the header comment block for templateBase. It is inserted into the .h part,
            // the .cpp part and the C# listing, so all three show the same header. It lists
            // getSize, which is the one non-virtual step.
            string sTmp2 = "// Pattern: Template\n";
            sTmp2 += "// Object: templateBase\n";
            sTmp2 += "// Purpose: General template of our algorithm\n";
            sTmp2 += "// Relationships: Base, so none.\n";
            sTmp2 += "// Methods:\n";
            sTmp2 += "//     openWrite - open/create a file to write to.\n";
            sTmp2 += "//     write - write this string to a file\n";
            sTmp2 += "//     closeWrite - close the write file\n";
            sTmp2 += "//     openRead - open/create a file to read from.\n";
            sTmp2 += "//     read - read a string from a file\n";
            sTmp2 += "//     closeRead - close the read file\n";
            sTmp2 += "//     getSize - get the size of the file.\n";
            // The C++ listing is a single string that holds the header file, a "// ====" separator
            // line and then the .cpp file.
            sTmp = "#pragma once\n";
            sTmp += "\n";
            sTmp += "// File: templateBase.h\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "\n";
            sTmp += "class templateBase\n";
            sTmp += "{\n";
            sTmp += "public:\n";
            sTmp += "\ttemplateBase(void);\n";
            sTmp += "\t~templateBase(void);\n";
            sTmp += "\n";
            sTmp += "\t// Writing\n";
            // The read and write steps are virtual in the C++ listing so that normalFile and
            // encryptedFile can supply their own versions, while getSize below is not virtual.
            sTmp += "\tvirtual void openWrite(char *name);\n";
            sTmp += "\tvirtual void write(char *data);\n";
            sTmp += "\tvirtual void closeWrite();\n";
            sTmp += "\n";
            sTmp += "\t// Reading\n";
            sTmp += "\tvirtual void openRead(char *name);\n";
            sTmp += "\tvirtual void read(char *data);\n";
            sTmp += "\tvirtual void closeRead();\n";
            sTmp += "\n";
            sTmp += "\t// Standard\n";
            sTmp += "\tint getSize(char *name);\n";
            sTmp += "};\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            sTmp += "\n";
            // Start of the .cpp half of the C++ listing. The constructor and destructor only print
            // a message.
            sTmp += "#include <stdio.h>\n";
            sTmp += "#include \"templateBase.h\"\n";
            sTmp += "\n";
            sTmp += "// File: templateBase.cpp\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "templateBase::templateBase(void)\n";
            sTmp += "{\n";
            sTmp += "\tprintf(\"templateBase constructor called\\n\");\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "templateBase::~templateBase(void)\n";
            sTmp += "{\n";
            sTmp += "\tprintf(\"templateBase destructor called\\n\");\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// Standard\n";
            // In the listed getSize, the file is opened in binary mode and the stream is moved to
            // the end, so fgetpos gives the position at the end, which is the byte length. If
            // fopen returns NULL, iSize stays 0 and 0 is returned.
            sTmp += "int templateBase::getSize(char *name)\n";
            sTmp += "{\n";
            sTmp += "\tlong iSize = 0;\n";
            sTmp += "\tFILE *fs;\n";
            sTmp += "\tfpos_t pos;\n";
            sTmp += "\n";
            sTmp += "\tfs = fopen(name, \"rb\");\n";
            sTmp += "\tif (fs != NULL)\n";
            sTmp += "\t{\n";
            sTmp += "\t\tfseek(fs, 0, SEEK_END);\n";
            sTmp += "\t\tfgetpos(fs, &pos);\n";
            sTmp += "\t\tiSize = pos;\n";
            sTmp += "\t\tfclose(fs);\n";
            sTmp += "\t}\n";
            sTmp += "\treturn iSize;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            // The whole C++ listing for templateBase is passed in one call.
            AddSrcCpp(sTmp, 0);

            sTmp = "\n"; // Blank first line so line numbers match with display
            // In the C# listing, each virtual method of templateBase has an empty body, so a
            // subclass that does not override one inherits a method that does nothing.
            sTmp += "using System;\n";
            sTmp += "using System.IO;\n";
            sTmp += " \n";
            sTmp += "// File: templateBase.cs\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "\tclass templateBase\n";
            sTmp += "\t{\n";
            sTmp += "\t\tpublic templateBase()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\t// Writing\n";
            sTmp += "\t\tpublic virtual void openWrite(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic virtual void write(string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic virtual void closeWrite()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\t// Reading\n";
            sTmp += "\t\tpublic virtual void openRead(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            // In C#, read takes its argument as ref string so the override can replace the
            // caller's string. The C++ version fills a char buffer instead.
            sTmp += "\t\tpublic virtual void read(ref string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic virtual void closeRead()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            // The listed C# getSize is not virtual, so every subclass shares it. If File.Open
            // throws FileNotFoundException, fs is set to null and the method returns 0. Otherwise
            // the long Length is cast to int on return.
            sTmp += "\t\tpublic int getSize(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tlong iSize = 0;\n";
            sTmp += "\t\t\tFileStream fs;\n";
            sTmp += "\t\t\ttry\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tfs = File.Open(name, FileMode.Open);\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t\tcatch (FileNotFoundException e)\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tiSize = 0;\n";
            sTmp += "\t\t\t\tfs = null;\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t\tif (fs != null)\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tiSize = fs.Length;\n";
            sTmp += "\t\t\t\tfs.Close();\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t\treturn (int)iSize;\n";
            sTmp += "\t\t}\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCSharp(sTmp, 0);
            // Closes the templateBase page before the normalFile page is started.
            DoneExplainPage();

            // Class: normalFile
            CreateExplainPage();
            // The normalFile page runs from here to the next DoneExplainPage call.
            AddClass("normalFile");
            sTmp = "We now use 'templateBase' and create one implementation of the general description.\n\n";
            sTmp += "The 'normalFile' uses simple read/write file operations.";
            AddDescr1(sTmp);
            AddCodeCpp("class normalFile : public templateBase");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  normalFile(void);");
            AddCodeCpp("  ~normalFile(void);");
            AddCodeCSharp("class normalFile : templateBase");
            AddCodeCSharp("{");
            AddCodeCSharp("  public normalFile()");
            // sTmp2 is rebuilt for normalFile. Its method list leaves out getSize because
            // normalFile inherits that method unchanged.
            sTmp2 = "// Pattern: Template\n";
            sTmp2 += "// Object: normalFile\n";
            sTmp2 += "// Purpose: Normal implementation of the template algorithm\n";
            sTmp2 += "// Relationships: Drived from 'templateBase', and follows \n";
            sTmp2 += "//    its general algorithm.\n";
            sTmp2 += "// Methods:\n";
            sTmp2 += "//     openWrite - open/create a file to write to.\n";
            sTmp2 += "//     write - write this string to a file\n";
            sTmp2 += "//     closeWrite - close the write file\n";
            sTmp2 += "//     openRead - open/create a file to read from.\n";
            sTmp2 += "//     read - read a string from a file\n";
            sTmp2 += "//     closeRead - close the read file\n";
            // The C++ normalFile listing keeps two FILE pointers, sw for writing and sr for
            // reading, and both start as NULL in the constructor.
            sTmp = "#pragma once\n";
            sTmp += "\n";
            sTmp += "// File: normalFile.h\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "#include \"templateBase.h\"\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "\n";
            sTmp += "class normalFile : public templateBase\n";
            sTmp += "{\n";
            sTmp += "public:\n";
            sTmp += "\tnormalFile(void);\n";
            sTmp += "\t~normalFile(void);\n";
            sTmp += "\n";
            sTmp += "\t// Writing\n";
            sTmp += "\tvoid openWrite(char *name);\n";
            sTmp += "\tvoid write(char *data);\n";
            sTmp += "\tvoid closeWrite();\n";
            sTmp += "\n";
            sTmp += "\t// Reading\n";
            sTmp += "\tvoid openRead(char *name);\n";
            sTmp += "\tvoid read(char *data);\n";
            sTmp += "\tvoid closeRead();\n";
            sTmp += "private:\n";
            sTmp += "\tFILE *sw;\n";
            sTmp += "\tFILE *sr;\n";
            sTmp += "};\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            sTmp += "\n";
            sTmp += "#include <stdio.h>\n";
            sTmp += "#include <string.h>\n";
            sTmp += "#include \"normalFile.h\"\n";
            sTmp += "\n";
            sTmp += "// File: normalFile.cpp\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "normalFile::normalFile(void)\n";
            sTmp += "{\n";
            sTmp += "\tsr = NULL;\n";
            sTmp += "\tsw = NULL;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "normalFile::~normalFile(void)\n";
            sTmp += "{\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// Writing\n";
            // openWrite uses "wb", which creates or truncates the file. write and closeWrite check
            // sw for NULL first, so calling them without a successful open does nothing.
            sTmp += "void normalFile::openWrite(char *name)\n";
            sTmp += "{\n";
            sTmp += "\tsw = fopen(name,\"wb\");\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "void normalFile::write(char *data)\n";
            sTmp += "{\n";
            sTmp += "\tif (sw != NULL)\n";
            sTmp += "\t{\n";
            sTmp += "\t\tprintf(\"normalFile.write raw data '%s'\\n\", data);\n";
            sTmp += "\t\tfwrite(data, 1, strlen(data), sw);\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            // closeWrite sets sw back to NULL after fclose, so a second closeWrite, or a write
            // after the close, is skipped by the NULL checks.
            sTmp += "void normalFile::closeWrite()\n";
            sTmp += "{\n";
            sTmp += "\tif (sw != NULL)\n";
            sTmp += "\t\tfclose(sw);\n";
            sTmp += "\tsw = NULL;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "\n";
            sTmp += "// Reading\n";
            sTmp += "void normalFile::openRead(char *name)\n";
            sTmp += "{\n";
            sTmp += "\tsr = fopen(name,\"rb\");\n";
            sTmp += "}\n";
            sTmp += "\n";
            // The listed read clears 100 bytes and then reads up to 100 bytes into data, so the
            // caller must pass a buffer of at least 100 chars. The test program's dataString is
            // exactly that size.
            sTmp += "void normalFile::read(char *data)\n";
            sTmp += "{\n";
            sTmp += "\tif (sr != NULL)\n";
            sTmp += "\t{\n";
            sTmp += "\t\tmemset(data,0,100);\t// Init and place terminating zero\n";
            sTmp += "\t\tfread(data, 1, 100, sr);\n";
            sTmp += "\t\tprintf(\"normalFile.read raw data '%s'\\n\", data);\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "void normalFile::closeRead()\n";
            sTmp += "{\n";
            sTmp += "\tif (sr != NULL)\n";
            sTmp += "\t\tfclose(sr);\n";
            sTmp += "\tsr = NULL;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCpp(sTmp, 0);

            sTmp = "\n"; // Blank first line so line numbers match with display
            sTmp += "using System;\n";
            sTmp += "using System.IO;\n";
            sTmp += " \n";
            sTmp += "// File: normalFile.cs\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            // The C# normalFile listing uses StreamWriter and StreamReader. write calls WriteLine,
            // which appends a line ending after the data, and read calls ReadLine, which returns
            // that one line without the ending.
            sTmp += "\tclass normalFile : templateBase\n";
            sTmp += "\t{\n";
            sTmp += "\t\tpublic normalFile()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsw = null;\n";
            sTmp += "\t\t\tsr = null;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\t// Writing\n";
            sTmp += "\t\tpublic override void openWrite(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsw = new StreamWriter(name);\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void write(string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sw != null)\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tConsole.WriteLine(\"normalFile.write raw data '\" + data + \"'\");\n";
            sTmp += "\t\t\t\tsw.WriteLine(data);\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void closeWrite()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sw != null)\n";
            sTmp += "\t\t\t\tsw.Close();\n";
            sTmp += "\t\t\tsw = null;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            // The fields are declared after the methods that use them. C# allows this, so the
            // listing keeps each field next to its read or write group.
            sTmp += "\t\tprivate StreamWriter sw;\n";
            sTmp += "\n";
            sTmp += "\t\t// Reading\n";
            sTmp += "\t\tpublic override void openRead(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsr = new StreamReader(name);\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void read(ref string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sr != null)\n";
            sTmp += "\t\t\t{\n";
            // ReadLine returns null at the end of the stream. In that case the null reaches the
            // caller through the ref parameter.
            sTmp += "\t\t\t\tdata = sr.ReadLine();\n";
            sTmp += "\t\t\t\tConsole.WriteLine(\"normalFile.read raw data '\" + data + \"'\");\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void closeRead()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sr != null)\n";
            sTmp += "\t\t\t\tsr.Close();\n";
            sTmp += "\t\t\tsr = null;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tprivate StreamReader sr;\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCSharp(sTmp, 0);
            // Closes the normalFile page before the encryptedFile page is started.
            DoneExplainPage();

            // Class: encryptedFile
            CreateExplainPage();
            // The encryptedFile page runs from here to the next DoneExplainPage call.
            AddClass("encryptedFile");
            sTmp = "We now use 'templateBase' and create a second implementation of the general description.\n\n";
            sTmp += "The 'encryptedFile' uses encrypted read/write file operations.";
            AddDescr1(sTmp);
            AddCodeCpp("class encryptedFile : public templateBase");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  encryptedFile(void);");
            AddCodeCpp("  ~encryptedFile(void);");
            AddCodeCSharp("class encryptedFile : templateBase");
            AddCodeCSharp("{");
            AddCodeCSharp("  public encryptedFile()");
            // The header block for encryptedFile adds getEncryptionKey to the method list, because
            // it is the one extra member of this subclass.
            sTmp2 = "// Pattern: Template\n";
            sTmp2 += "// Object: encryptedFile\n";
            sTmp2 += "// Purpose: Encrypted implementation of the template algorithm\n";
            sTmp2 += "// Relationships: Drived from 'templateBase', and follows \n";
            sTmp2 += "//    its general algorithm.\n";
            sTmp2 += "// Methods:\n";
            sTmp2 += "//     openWrite - open/create a file to write to.\n";
            sTmp2 += "//     write - write this string to a file\n";
            sTmp2 += "//     closeWrite - close the write file\n";
            sTmp2 += "//     openRead - open/create a file to read from.\n";
            sTmp2 += "//     read - read a string from a file\n";
            sTmp2 += "//     closeRead - close the read file\n";
            sTmp2 += "//     getEncryptionKey - get the encryption key\n";
            // The C++ encryptedFile listing adds iEncryptionKey. It is set to 0 in the constructor
            // and in every open and close method. A value of 0 sends the next write or read to
            // getEncryptionKey, and any other value is reused.
            sTmp = "#pragma once\n";
            sTmp += "\n";
            sTmp += "// File: encryptedFile.h\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "#include \"templateBase.h\"\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "\n";
            sTmp += "class encryptedFile : public templateBase\n";
            sTmp += "{\n";
            sTmp += "public:\n";
            sTmp += "\tencryptedFile(void);\n";
            sTmp += "\t~encryptedFile(void);\n";
            sTmp += "\n";
            sTmp += "\t// Writing\n";
            sTmp += "\tvoid openWrite(char *name);\n";
            sTmp += "\tvoid write(char *data);\n";
            sTmp += "\tvoid closeWrite();\n";
            sTmp += "\n";
            sTmp += "\t// Reading\n";
            sTmp += "\tvoid openRead(char *name);\n";
            sTmp += "\tvoid read(char *data);\n";
            sTmp += "\tvoid closeRead();\n";
            sTmp += "private:\n";
            sTmp += "\tFILE *sw;\n";
            sTmp += "\tFILE *sr;\n";
            sTmp += "\tint iEncryptionKey;\n";
            sTmp += "\n";
            sTmp += "\tint getEncryptionKey(void);\n";
            sTmp += "};\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            sTmp += "\n";
            sTmp += "#include <stdio.h>\n";
            sTmp += "#include <string.h>\n";
            sTmp += "#include \"encryptedFile.h\"\n";
            sTmp += "\n";
            sTmp += "// File: encryptedFile.cpp\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            sTmp += "encryptedFile::encryptedFile(void)\n";
            sTmp += "{\n";
            sTmp += "\tsr = NULL;\n";
            sTmp += "\tsw = NULL;\n";
            sTmp += "\tiEncryptionKey = 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "encryptedFile::~encryptedFile(void)\n";
            sTmp += "{\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// Writing\n";
            sTmp += "void encryptedFile::openWrite(char *name)\n";
            sTmp += "{\n";
            sTmp += "\tsw = fopen(name,\"wb\");\n";
            sTmp += "\tiEncryptionKey = 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            // The listed write copies data into a 100-byte local buffer, adds 1 to each character
            // and writes the result. For example, "Encrypted text" becomes "Fodszqufe!ufyu": 'E'
            // becomes 'F', and the space (32) becomes '!' (33).
            sTmp += "void encryptedFile::write(char *data)\n";
            sTmp += "{\n";
            sTmp += "\tint iKey = 0;\n";
            sTmp += "\n";
            sTmp += "\tif (sw != NULL)\n";
            sTmp += "\t{\n";
            sTmp += "\t\tchar eData[100];\n";
            sTmp += "\t\tmemset(eData, 0, 100);\n";
            sTmp += "\t\tstrcpy(eData,data); \n";
            sTmp += "\t\tprintf(\"encryptedFile.write raw data '%s'\\n\", data);\n";
            // The first write after openWrite finds the key at 0 and fetches it. getEncryptionKey
            // stores the key in the field, so later writes take the else branch until a close or
            // open resets it.
            sTmp += "\t\tif (iEncryptionKey == 0)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tiKey = getEncryptionKey();\n";
            sTmp += "\t\t\t// Use encryption key (instead we do simple encrypt here for example)\n";
            sTmp += "\t\t}\n";
            sTmp += "\t\telse\n";
            sTmp += "\t\t\tiKey = iEncryptionKey;\n";
            sTmp += "\t\tfor (int i = 0; i < strlen(eData); i++)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\teData[i] = (char)(eData[i] + 1);\n";
            sTmp += "\t\t}\n";
            sTmp += "\t\tfwrite(eData, 1, strlen(eData), sw);\n";
            sTmp += "\t\tprintf(\"encryptedFile.write encrypted data '%s'\\n\", eData);\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "void encryptedFile::closeWrite()\n";
            sTmp += "{\n";
            sTmp += "\tif (sw != NULL)\n";
            sTmp += "\t\tfclose(sw);\n";
            sTmp += "\tsw = NULL;\n";
            sTmp += "\tiEncryptionKey = 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "\n";
            sTmp += "// Reading\n";
            sTmp += "void encryptedFile::openRead(char *name)\n";
            sTmp += "{\n";
            sTmp += "\tsr = fopen(name,\"rb\");\n";
            sTmp += "\tiEncryptionKey = 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            // The listed read reverses the write: each character read back has 1 subtracted, so
            // "Fodszqufe!ufyu" becomes "Encrypted text" again. The printf shows the shifted bytes
            // before they are restored.
            sTmp += "void encryptedFile::read(char *data)\n";
            sTmp += "{\n";
            sTmp += "\tint iKey = 0;\n";
            sTmp += "\n";
            sTmp += "\tif (sr != NULL)\n";
            sTmp += "\t{\n";
            sTmp += "\t\tmemset(data,0,100);\t// Init and place terminating zero\n";
            sTmp += "\t\tfread(data, 1, 100, sr);\n";
            sTmp += "\t\tprintf(\"encryptedFile.read raw data '%s'\\n\", data);\n";
            sTmp += "\t\tif (iEncryptionKey == 0)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tiKey = getEncryptionKey();\n";
            sTmp += "\t\t\t// Use encryption key (instead we do simple encrypt here for example)\n";
            sTmp += "\t\t}\n";
            sTmp += "\t\telse\n";
            sTmp += "\t\t\tiKey = iEncryptionKey;\n";
            sTmp += "\t\tfor (int i = 0; i < strlen(data); i++)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tdata[i] = (char)(data[i] - 1);\n";
            sTmp += "\t\t}\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "void encryptedFile::closeRead()\n";
            sTmp += "{\n";
            sTmp += "\tif (sr != NULL)\n";
            sTmp += "\t\tfclose(sr);\n";
            sTmp += "\tsr = NULL;\n";
            sTmp += "\tiEncryptionKey = 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            // The listed getEncryptionKey stores a fixed nonzero constant in iEncryptionKey and
            // returns it. Because the constant is nonzero, the zero check in write and read fails
            // after the first call.
            sTmp += "int encryptedFile::getEncryptionKey(void)\n";
            sTmp += "{\n";
            sTmp += "\t// Read registry or get key from user, etc.\n";
            sTmp += "\tiEncryptionKey = 0x12345678;\n";
            sTmp += "\treturn iEncryptionKey;\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "} // namespace Patterns\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCpp(sTmp, 0);

            sTmp = "\n"; // Blank first line so line numbers match with display
            sTmp += "using System;\n";
            sTmp += "using System.IO;\n";
            sTmp += " \n";
            sTmp += "// File: encryptedFile.cs\n";
            sTmp += sTmp2;
            sTmp += "\n";
            sTmp += "namespace Patterns\n";
            sTmp += "{\n";
            // In the C# encryptedFile listing, write and read work on a char array from
            // ToCharArray, shift each element by +1 or -1, and build a new string from the array.
            // Strings cannot be changed in place.
            sTmp += "\tclass encryptedFile : templateBase\n";
            sTmp += "\t{\n";
            sTmp += "\t\tpublic encryptedFile()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsw = null;\n";
            sTmp += "\t\t\tsr = null;\n";
            sTmp += "\t\t\tiEncryptionKey = 0;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\t// Writing\n";
            sTmp += "\t\tpublic override void openWrite(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsw = new StreamWriter(name);\n";
            sTmp += "\t\t\tiEncryptionKey = 0;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            // write shifts each character of data up by one and writes the result with WriteLine,
            // so the file holds the shifted text followed by a line ending.
            sTmp += "\t\tpublic override void write(string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\tint iKey = 0;\n";
            sTmp += "\n";
            sTmp += "\t\t\tif (sw != null)\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tstring eData = data;\n";
            sTmp += "\t\t\t\tchar[] values = eData.ToCharArray();\n";
            sTmp += "\t\t\t\tConsole.WriteLine(\"encryptedFile.write raw data '\" + data + \"'\");\n";
            sTmp += "\t\t\t\tif (iEncryptionKey == 0)\n";
            sTmp += "\t\t\t\t{\n";
            sTmp += "\t\t\t\t\tiKey = getEncryptionKey();\n";
            sTmp += "\t\t\t\t\t// Use encryption key (instead we do simple encrypt here for example)\n";
            sTmp += "\t\t\t\t}\n";
            sTmp += "\t\t\t\telse\n";
            sTmp += "\t\t\t\t\tiKey = iEncryptionKey;\n";
            sTmp += "\t\t\t\tfor (int i = 0; i < values.Length; i++)\n";
            sTmp += "\t\t\t\t{\n";
            sTmp += "\t\t\t\t\tvalues[i] = (char)(values[i] + 1);\n";
            sTmp += "\t\t\t\t}\n";
            sTmp += "\t\t\t\tsw.WriteLine(new string(values));\n";
            sTmp += "\t\t\t\tConsole.WriteLine(\"encryptedFile.write encrypted data '\" + data + \"'\");\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void closeWrite()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sw != null)\n";
            sTmp += "\t\t\t\tsw.Close();\n";
            sTmp += "\t\t\tsw = null;\n";
            sTmp += "\t\t\tiEncryptionKey = 0;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tprivate StreamWriter sw;\n";
            sTmp += "\n";
            sTmp += "\t\t// Reading\n";
            sTmp += "\t\tpublic override void openRead(string name)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tsr = new StreamReader(name);\n";
            sTmp += "\t\t\tiEncryptionKey = 0;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            // read takes one line with ReadLine, shifts each character down by one and assigns the
            // restored text to the ref parameter, which replaces what the caller passed in.
            sTmp += "\t\tpublic override void read(ref string data)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tint iKey = 0;\n";
            sTmp += "\n";
            sTmp += "\t\t\tif (sr != null)\n";
            sTmp += "\t\t\t{\n";
            sTmp += "\t\t\t\tdata = sr.ReadLine();\n";
            sTmp += "\t\t\t\tConsole.WriteLine(\"encryptedFile.read raw data '\" + data + \"'\");\n";
            sTmp += "\t\t\t\tstring eData = data;\n";
            sTmp += "\t\t\t\tchar[] values = eData.ToCharArray();\n";
            sTmp += "\t\t\t\tif (iEncryptionKey == 0)\n";
            sTmp += "\t\t\t\t{\n";
            sTmp += "\t\t\t\t\tiKey = getEncryptionKey();\n";
            sTmp += "\t\t\t\t\t// Use encryption key (instead we do simple encrypt here for example)\n";
            sTmp += "\t\t\t\t}\n";
            sTmp += "\t\t\t\telse\n";
            sTmp += "\t\t\t\t\tiKey = iEncryptionKey;\n";
            sTmp += "\t\t\t\tfor (int i = 0; i < values.Length; i++)\n";
            sTmp += "\t\t\t\t{\n";
            sTmp += "\t\t\t\t\tvalues[i] = (char)(values[i] - 1);\n";
            sTmp += "\t\t\t\t}\n";
            sTmp += "\t\t\t\tdata = new string(values);\n";
            sTmp += "\t\t\t}\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tpublic override void closeRead()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tif (sr != null)\n";
            sTmp += "\t\t\t\tsr.Close();\n";
            sTmp += "\t\t\tsr = null;\n";
            sTmp += "\t\t\tiEncryptionKey = 0;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\t// Additional -----------------------------\n";
            sTmp += "\n";
            // getEncryptionKey is private, so only write and read in this class can trigger the
            // key lookup.
            sTmp += "\t\tprivate int getEncryptionKey()\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\t// Read registry or get key from user, etc.\n";
            sTmp += "\t\t\tiEncryptionKey = 0x12345678;\n";
            sTmp += "\t\t\treturn iEncryptionKey;\n";
            sTmp += "\t\t}\n";
            sTmp += "\n";
            sTmp += "\t\tprivate StreamReader sr;\n";
            sTmp += "\t\tprivate int iEncryptionKey;\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCSharp(sTmp, 0);
            // Closes the encryptedFile page. The test program page comes next.
            DoneExplainPage();

            // The test program page has no AddClass call, unlike the three class pages above. It
            // holds only the description, snippets and listings.
            CreateExplainPage();
            sTmp = "* Now we create a small test fragment so we can walk through the ";
            sTmp += "pattern to see how it works.";
            AddDescr1(sTmp);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            // The listed C++ main puts both classes through the same sequence: openWrite, write,
            // closeWrite, getSize, openRead, read, closeRead. closeWrite comes before getSize and
            // openRead so that the written file is closed before it is measured and read back.
            sTmp = "\n";
            sTmp += "#include <stdio.h>\n";
            sTmp += "#include <tchar.h>\n";
            sTmp += "#include <string.h>\n";
            sTmp += "\n";
            sTmp += "#include \"normalFile.h\"\n";
            sTmp += "#include \"encryptedFile.h\"\n";
            sTmp += "\n";
            sTmp += "using namespace Patterns;\n";
            sTmp += "\n";
            sTmp += "int _tmain(int argc, _TCHAR* argv[])\n";
            sTmp += "{\n";
            sTmp += "\tnormalFile *normal;\n";
            sTmp += "\tencryptedFile *encrypted;\n";
            sTmp += "\tint iSize;\n";
            // Both buffers hold 100 chars, which matches the 100 bytes that the listed read
            // methods clear and fill.
            sTmp += "\tchar fileName[100], dataString[100];\n";
            sTmp += "\n";
            sTmp += "\tnormal = new normalFile();\n";
            sTmp += "\tstrcpy(fileName,\"c:/normal.dat\");\n";
            sTmp += "\tnormal->openWrite(fileName);\n";
            sTmp += "\tnormal->write(\"Normal text\");\n";
            sTmp += "\tnormal->closeWrite();\n";
            sTmp += "\tiSize = normal->getSize(fileName);\n";
            sTmp += "\tnormal->openRead(fileName);\n";
            // Setting the first char to 0 makes dataString an empty string, so the printf still
            // has a valid string if read does nothing because the open failed.
            sTmp += "\tdataString[0] = 0;\n";
            sTmp += "\tnormal->read(dataString);\n";
            sTmp += "\tnormal->closeRead();\n";
            sTmp += "\tprintf(\"Normal, size is %d, data is '%s' \\n\", iSize, dataString);\n";
            sTmp += "\n";
            // The encrypted half repeats the normal half call for call. Only the object type and
            // the file name differ, which is the point the test program makes.
            sTmp += "\tencrypted = new encryptedFile();\n";
            sTmp += "\tstrcpy(fileName,\"c:/encrypted.dat\");\n";
            sTmp += "\tencrypted->openWrite(fileName);\n";
            sTmp += "\tencrypted->write(\"Encrypted text\");\n";
            sTmp += "\tencrypted->closeWrite();\n";
            sTmp += "\tiSize = encrypted->getSize(fileName);\n";
            sTmp += "\tencrypted->openRead(fileName);\n";
            sTmp += "\tdataString[0] = 0;\n";
            sTmp += "\tencrypted->read(dataString);\n";
            sTmp += "\tencrypted->closeRead();\n";
            sTmp += "\tprintf(\"Encrypted, size is %d, data is '%s' \\n\", iSize, dataString);\n";
            sTmp += "\n";
            sTmp += "\t// Wait for user to signal they are done\n";
            sTmp += "\tprintf(\"\\nPress an key to quit...\");\n";
            sTmp += "\tgetchar();\n";
            sTmp += "\treturn 0;\n";
            sTmp += "}\n";
            sTmp += "\n";
            AddSrcCpp(sTmp, 0);

            sTmp = "\n"; // Blank first line so line numbers match with display
            sTmp += "using System;\n";
            sTmp += "using System.Text;\n";
            sTmp += "\n";
            sTmp += "using Patterns;\n";
            sTmp += "\n";
            sTmp += "namespace App_Template\n";
            sTmp += "{\n";
            sTmp += "\tclass Program\n";
            sTmp += "\t{\n";
            // The C# Main mirrors the C++ main step for step, using method calls with dot syntax
            // and Console output.
            sTmp += "\t\tstatic void Main(string[] args)\n";
            sTmp += "\t\t{\n";
            sTmp += "\t\t\tnormalFile normal;\n";
            sTmp += "\t\t\tencryptedFile encrypted;\n";
            sTmp += "\t\t\tint iSize;\n";
            sTmp += "\t\t\tstring fileName, dataString;\n";
            sTmp += "\n";
            sTmp += "\t\t\tnormal = new normalFile();\n";
            sTmp += "\t\t\tfileName = \"c:/normal.dat\";\n";
            sTmp += "\t\t\tnormal.openWrite(fileName);\n";
            sTmp += "\t\t\tnormal.write(\"Normal text\");\n";
            sTmp += "\t\t\tnormal.closeWrite();\n";
            sTmp += "\t\t\tiSize = normal.getSize(fileName);\n";
            sTmp += "\t\t\tnormal.openRead(fileName);\n";
            // A ref argument must be definitely assigned before the call, so dataString is set to
            // "" first.
            sTmp += "\t\t\tdataString = \"\";\n";
            sTmp += "\t\t\tnormal.read(ref dataString);\n";
            sTmp += "\t\t\tnormal.closeRead();\n";
            sTmp += "\t\t\tConsole.WriteLine(\"Normal, size is \" + iSize.ToString() + \", data is '\" + dataString + \"'\");\n";
            sTmp += "\n";
            sTmp += "\t\t\tencrypted = new encryptedFile();\n";
            sTmp += "\t\t\tfileName = \"c:/encrypted.dat\";\n";
            sTmp += "\t\t\tencrypted.openWrite(fileName);\n";
            sTmp += "\t\t\tencrypted.write(\"Encrypted text\");\n";
            sTmp += "\t\t\tencrypted.closeWrite();\n";
            sTmp += "\t\t\tiSize = encrypted.getSize(fileName);\n";
            sTmp += "\t\t\tencrypted.openRead(fileName);\n";
            sTmp += "\t\t\tdataString = \"\";\n";
            // After this call, dataString holds the text with the shift reversed, not the shifted
            // bytes that are stored in the file.
            sTmp += "\t\t\tencrypted.read(ref dataString);\n";
            sTmp += "\t\t\tencrypted.closeRead();\n";
            sTmp += "\t\t\tConsole.WriteLine(\"Encrypted, size is \" + iSize.ToString() + \", data is '\" + dataString + \"'\");\n";
            sTmp += "\n";
            sTmp += "\t\t\t// Wait for user to signal they are done\n";
            sTmp += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            sTmp += "\t\t\tConsole.ReadKey();\n";
            sTmp += "\t\t}\n";
            sTmp += "\t}\n";
            sTmp += "}\n";
            sTmp += "\n";
            sTmp += "// ==========================================\n";
            AddSrcCSharp(sTmp, 0);
            // Closes the test program page, which is the last of the four explain pages.
            DoneExplainPage();
        }

        /// <summary>
        /// Builds five work pages. The first four show a generic concreteClass object and its calls
        /// in C++ snippets only, with no C# lines. The fifth shows the console output of the test
        /// program as description text.
        /// </summary>
        private void MakeWatchPages()
        {
            // Sets the watch counter to zero before any work page is created, so the constructor's
            // total counts only these pages.
            _iNumWatchSteps = 0;

            // Step one shows only the declaration and creation of the object that the next three
            // steps call into.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK\n\n");
            AddDescr1("First we create an object, to use in seeing how the calls work.");
            AddCodeCpp("concreteClass  *oObj;");
            AddCodeCpp(" ;");
            AddCodeCpp("oObj = new concreteClass();");
            DoneWorkPage();
            // Step two shows a call to a method that the derived class does not override, so it
            // runs in the base class.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("The first call was not overridden in the derived class.\n\n");
            AddDescr1("When we make this call, the call goes to the base abstract class.");
            AddCodeCpp("// Methods that are unchanging and always sone one way are declared here");
            AddCodeCpp("  ");
            AddCodeCpp("// This is executed inside of the AbstractClass");
            AddCodeCpp("oObj->unchanging();");
            DoneWorkPage();
            // Step three shows a method that the derived class may or may not override. The
            // description covers the case where it is overridden.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("The second call was overridden in this case, we also could have chosen ");
            AddDescr1("not to override it.\n\n");
            AddDescr1("Tracing into this call we see that the base class function is never called ");
            AddDescr1("while the derived one is called.");
            AddCodeCpp("// Methods that are sometimes changed are declared here");
            AddCodeCpp("  ");
            AddCodeCpp("// This may be executed inside of the AbstractClass or");
            AddCodeCpp("// inside the Concrete class, if the Concrete class decides");
            AddCodeCpp("// not to use the default method from the AbstractClass");
            AddCodeCpp("oObj->sometimesChanged();");
            DoneWorkPage();
            // Step four shows a method with no base body, which every concrete subclass has to
            // implement.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 4\n\n");
            AddDescr1("The third call was overridden, it has to be overridden and will not compile ");
            AddDescr1("until we override it.\n\n");
            AddDescr1("There is no body to the call in the base class, and we see it executed in the ");
            AddDescr1("derived class.");
            AddCodeCpp("// Methods that are always unique to a subclass are declared here");
            AddCodeCpp("  ");
            AddCodeCpp("// This is executed inside of the ConcreteClass");
            AddCodeCpp("oObj->alwaysChanged();");
            DoneWorkPage();
            // The results page repeats, as a fixed string, the console output of the test program
            // listing.
            CreateWorkPage();
            string sTmp = "WATCHING IT WORK - results\n";
            sTmp += "\n";
            sTmp += "normalFile.write raw data 'Normal text'\n";
            sTmp += "normalFile.read raw data 'Normal text'\n";
            // The size 13 is the 11 characters of "Normal text" plus the two-character line ending
            // that StreamWriter.WriteLine writes on Windows.
            sTmp += "Normal, size is 13, data is 'Normal text'\n";
            sTmp += "encryptedFile.write raw data 'Encrypted text'\n";
            sTmp += "encryptedFile.write encrypted data 'Encrypted text'\n";
            // The raw read shows the file contents with every character shifted up by one, for
            // example 'E' to 'F' and space to '!'.
            sTmp += "encryptedFile.read raw data 'Fodszqufe!ufyu'\n";
            // The size 16 is the 14 shifted characters plus the same two-character line ending.
            // The data shown is the text after read has shifted it back.
            sTmp += "Encrypted, size is 16, data is 'Encrypted text'\n";
            sTmp += "\n";
            sTmp += "Press an key to quit...\n";
            sTmp += "\n";
            // The whole results text goes in as one description, and no code snippet is added to
            // this page.
            AddDescr1(sTmp);
            DoneWorkPage();
        }
    }
}
