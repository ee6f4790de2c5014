/*
 * Builds the teaching content for the Visitor pattern. The constructor sets the header, tooltip,
 * title, summary texts and picture, then fills the explain pages and the watch pages, and then
 * totals the steps. The explain builder makes six pages: the IAccept interface, the container,
 * elementA, elementB, the visitor class and a test program. Each of those pages pairs prose with
 * short C++ and C# fragments and with full C++ and C# listings held as strings. The watch builder
 * makes five pages that step through the test program's C# statements and end with the console
 * output it prints.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Collections.Generic;


namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Holds no state of its own. Every field it writes is inherited from PatternBase and is set
    /// once, during construction, so an instance is fully populated when the constructor returns
    /// and no method here needs calling afterwards.
    /// </summary>
    class Visitor : PatternBase
    {
        /// <summary>
        /// Sets the plain text fields first, then builds the explain pages, then the watch pages,
        /// and only then computes the step total. The total reads the two page counters that the
        /// builders reset to zero on entry, so it must come last.
        /// </summary>
        public Visitor()
        {
            // _Header and _ToolTip are set first. The tooltip text repeats _phrase word for word
            // after a "Pattern: Visitor - " prefix, so changing one without the other makes them
            // disagree.
            _Header = "Visitor";
            _ToolTip = "Pattern: Visitor - Visit all elements of a container individually and grouped.";

            _title = "Visitor";
            _what = "Visitor - Hook into elements for future operations.";
            _phrase = "Visit all elements of a container individually and grouped.";
            // _why is assembled from several appends. The "\n\n" leaves a blank line after the
            // first sentence, and each "\'" piece yields a plain apostrophe, so the second
            // paragraph reads: Use that hook for any subclass of the 'visitor' base class. The
            // trailing spaces on each piece keep the joined words apart.
            _why = "Hook all elements in a container with once.\n\n";
            _why += "Use that hook for any subclass of the " + "\'";
            _why += "visitor' base class.  ";
            _why += "This new sublass can then be called by all elements in the container ";
            _why += "without changing the elements.";
            _Picture = PatternExpert.Properties.Resources.Visitor;

            // Explain pages are built before watch pages. Both calls must precede the total below,
            // because each builder zeroes its own counter on entry; computing the total first
            // would read the counters before that reset.
            MakeExplainPages();
            MakeWatchPages();
            // Adds a fixed 2 to the explain and watch step counters. The counters are set to zero
            // at the start of their builders, and no statement in this class changes them after
            // that, so their final values come from the page helpers called in between.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }

        /// <summary>
        /// Builds six explain pages in a fixed sequence: IAccept, container, elementA, elementB,
        /// visitor and the test program. Each page follows the same order of calls: open the page,
        /// name the type it covers, add the description, add short C++ then C# fragments, add full
        /// C++ then C# listings, then close the page. The test program page names no type and has
        /// no header block.
        /// </summary>
        private void MakeExplainPages()
        {
            // Start of Explain
            _iNumExplainSteps = 0;

            // Now show source for both languages
            // ==================================
            // *************** Page
            CreateExplainPage();

            // Get Classes
            AddInterface("IAccept");

            // Descriptions are built in str0 and handed over in one AddDescr1 call per page. A
            // lone "\n" appended after a sentence that already ends in "\n" produces a blank line,
            // which separates the two paragraphs. Each later page reassigns str0 with = before
            // appending.
            String str0 = "We first define the " + "\'" + "accept' interface that all " + "\'" + "elements' " + "will support.\n";
            str0 += "\n";
            str0 += "This defines the " + "\'" + "Accept' method call " + "that the ";
            str0 += "\'" + "container' will call.";
            AddDescr1(str0);

            // First add the C++ Code to the screen...
            // ========================================
            AddCodeCpp("class IAccept");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("...");
            AddCodeCpp("   virtual void Accept(visitor *oVisitor) = 0;");
            // End of C++ code fragment

            // Now add the C# Cpde to the screen...
            // =====================================
            AddCodeCSharp("public interface IAccept");
            AddCodeCSharp("{");
            AddCodeCSharp("\tvoid Accept(visitor oVisitor);");
            AddCodeCSharp("}");
            // End of C# code fragment

            String strHead = "// Pattern: Visitor\n";
            strHead += "// Object: IAccept\n";
            strHead += "// Purpose: Interface for all elements to support.\n";
            strHead += "// Relationships: Base, so none.\n";
            strHead += "// Methods:\n";
            strHead += "//     Accept - Called with a visitor object as a parameter\n";

            String strCpp;
            String strCSharp;

            // now the C++ source file
            // =====================
            strCpp = "\n";
            strCpp += "#pragma once\n";
            strCpp += "// File: IAccept.h\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            // The forward declaration lets IAccept.h name visitor pointers without including
            // visitor.h. Since visitor.h itself includes IAccept.h, including it here would make
            // the two headers include each other.
            strCpp += "class visitor;\n";
            strCpp += "class IAccept\n";
            strCpp += "{\n";
            strCpp += "public:\n";
            strCpp += "\tIAccept(void);\n";
            strCpp += "\t~IAccept(void);\n";
            strCpp += "\n";
            strCpp += "\tvirtual void Accept(visitor *oVisitor) = 0;\n";
            strCpp += "\n";
            // ToString is part of the C++ interface because the C++ visitor identifies elements by
            // the name it returns. The C# interface needs no such member, since every C# object
            // already has ToString.
            strCpp += "\tvirtual char *ToString(void) = 0;" + "\t// for debugging\n";
            strCpp += "};\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";

            strCpp += "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "\n";
            // Each "\"" piece yields a double quote character, so these two appends produce the
            // line #include "IAccept.h" in the displayed text. The same two-append form is used
            // for every quoted include below.
            strCpp += "#include " + "\"";
            strCpp += "IAccept.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: IAccept.cpp\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "IAccept::IAccept(void)\n";
            strCpp += "{\n";
            // The doubled backslash becomes a single backslash in the string, so the displayed C++
            // line contains the escape \n inside its printf quotes. The trailing \n ends the
            // displayed line itself.
            strCpp += "\tprintf(\"IAccept - constructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "IAccept::~IAccept(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"IAccept - destructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================
            strCSharp = "\n";
            strCSharp += "// File: IAccept.cs\n";
            strCSharp += strHead;
            strCSharp += "\n";
            strCSharp += "namespace Patterns\n";
            strCSharp += "{\n";
            strCSharp += "\n";
            strCSharp += "// Visitor interface for all elements\n";
            strCSharp += "\n";
            strCSharp += "public interface IAccept\n";
            strCSharp += "{\n";
            strCSharp += "\tvoid Accept(visitor oVisitor);\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "} // namespace Patterns\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            // Closes the IAccept page. Each later page reassigns every text variable it uses with
            // = before appending, so no text from one page leaks into the next.
            DoneExplainPage();
            // *************** End Page

            // *************** Page
            CreateExplainPage();

            // Get Class
            AddClass("container");

            str0 = "We now define a class to contain all the elements that will be visited, ";
            str0 += "\'" + "container'.\n";
            str0 += "\n";
            str0 += "This is a simple container that allows elements to be attached ";
            str0 += "and detached to an internally held list.";
            AddDescr1(str0);

            // add the C++ source code to our screen...
            // ========================================
            AddCodeCpp("class container");
            AddCodeCpp("...");
            AddCodeCpp("  void Attach(IAccept *element); ");
            AddCodeCpp("  void Detach(IAccept *element);");
            AddCodeCpp("  void Accept(visitor *oVisitor);");

            // add the C# source code to our screen...
            // ========================================
            AddCodeCSharp("public class container");
            AddCodeCSharp("...");
            AddCodeCSharp("  public void Attach(IAccept element) ...");
            AddCodeCSharp("  public void Detach(IAccept element) ...");
            AddCodeCSharp("  public void Accept(visitor oVisitor) ...");

            // first the C++ version
            // ======================
            strHead = "// Pattern: Visitor\n";
            strHead += "// Object: container\n";
            strHead += "// Purpose: Class to contain all elements.\n";
            strHead += "// Relationships: Base, so none.\n";
            strHead += "// Methods:\n";
            strHead += "//     Attach - Add a new element to our list\n";
            strHead += "//     Detach - Remove an element from our list\n";
            strHead += "//     Accept - Call all our elements " + "\'" + "Accept' method\n";

            strCpp = "\n";
            strCpp += "#pragma once\n";
            strCpp += "\n";
            strCpp += "// File: container.h\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "#include \"IAccept.h\"\n";
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "class container\n";
            strCpp += "{\n";
            strCpp += "public:\n";
            strCpp += "\tcontainer(void);\n";
            strCpp += "\t~container(void);\n";
            strCpp += "\n";
            strCpp += "\tvoid Attach(IAccept *element);\n";
            strCpp += "\tvoid Detach(IAccept *element);\n";
            strCpp += "\n";
            strCpp += "\tvoid Accept(visitor *oVisitor);\n";
            strCpp += "\n";
            strCpp += "private:\n";
            strCpp += "\t// elementList\n";
            strCpp += "\n";
            // The C++ container keeps its elements in a hand-built singly linked list of eleRec
            // nodes. Each node holds one IAccept pointer and the next node; elementList points to
            // the head and is NULL when the list is empty, as the constructor sets it.
            strCpp += "\ttypedef struct eleRec\n";
            strCpp += "\t{\n";
            strCpp += "\t\tIAccept *ele;\n";
            strCpp += "\t\teleRec *next;\n";
            strCpp += "\t};\n";
            strCpp += "\teleRec *elementList;\n";
            strCpp += "};\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            strCpp += "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "#include <malloc.h>\n";
            strCpp += "#include " + "\"";
            strCpp += "container.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: container.cpp\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "container::container(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"container - constructor\\n\");\n";
            strCpp += "\telementList = NULL;\n";
            strCpp += "}\n";
            strCpp += "\n";
            // The destructor walks from the head and advances elementList before freeing each
            // node, so the next pointer is read before its node is released. It frees only the
            // list nodes; the IAccept objects they point to are left to whoever created them.
            strCpp += "container::~container(void)\n";
            strCpp += "{\n";
            strCpp += "\teleRec *ele;\n";
            strCpp += "\tprintf(\"container - destructor\\n\");\n";
            strCpp += "\tele = elementList;\n";
            strCpp += "\twhile (ele != NULL)\n";
            strCpp += "\t{\n";
            strCpp += "\t\telementList = ele->next;\n";
            strCpp += "\t\tfree(ele);\n";
            strCpp += "\t\tele = elementList;\n";
            strCpp += "\t}\n";
            strCpp += "}\n";
            strCpp += "\n";
            // Attach pushes the new node onto the head of the list, so the C++ Accept visits in
            // reverse attach order: attaching elementA then elementB visits elementB first. The C#
            // version appends to an ArrayList and visits elementA first, which is the order the
            // results page shows.
            strCpp += "void container::Attach(IAccept *element)\n";
            strCpp += "{\n";
            strCpp += "\teleRec *ele;\n";
            strCpp += "\tprintf(\"container Attach called\\n\");\n";
            strCpp += "\tele = (eleRec *)malloc(sizeof(eleRec));\n";
            strCpp += "\tele->ele = element;\n";
            strCpp += "\tele->next = elementList;\n";
            strCpp += "\telementList = ele;\n";
            strCpp += "}\n";
            strCpp += "\n";
            // Detach has two cases. A match at the head moves elementList to the second node.
            // Otherwise it walks with previousEle one step behind ele and, on the first match,
            // links previousEle past that node. Only the first matching node is removed, and an
            // element absent from a non-empty list leaves the list unchanged.
            strCpp += "void container::Detach(IAccept *element)\n";
            strCpp += "{\n";
            strCpp += "\teleRec *ele, *previousEle;\n";
            strCpp += "\tprintf(\"container Detach called\\n\");\n";
            strCpp += "\tele = elementList;\n";
            strCpp += "\tif (ele->ele == element)\n";
            strCpp += "\t{\n";
            strCpp += "\t\t// first in the list\n";
            strCpp += "\t\telementList = ele->next;\n";
            strCpp += "\t\tfree(ele);\n";
            strCpp += "\t}\n";
            strCpp += "\telse\n";
            strCpp += "\t{\n";
            strCpp += "\t\t// Not first\n";
            strCpp += "\t\tpreviousEle = elementList;\n";
            strCpp += "\t\twhile (ele != NULL)\n";
            strCpp += "\t\t{\n";
            strCpp += "\t\t\tif (ele->ele == element)\n";
            strCpp += "\t\t\t{\n";
            strCpp += "\t\t\t\t// found it in the list\n";
            strCpp += "\t\t\t\tpreviousEle->next = ele->next;\n";
            strCpp += "\t\t\t\tfree(ele);\n";
            strCpp += "\t\t\t\tbreak;\n";
            strCpp += "\t\t\t}\n";
            strCpp += "\t\t\tpreviousEle = ele;\n";
            strCpp += "\t\t\tele = ele->next;\n";
            strCpp += "\t\t}\n";
            strCpp += "\t}\n";
            strCpp += "}\n";
            strCpp += "\n";
            // Accept prints a TOP banner. Then, for each node, it calls that element's Accept with
            // the same visitor and prints a blank line, and it ends with a BOTTOM banner. The
            // element, not the container, decides what happens with the visitor.
            strCpp += "void container::Accept(visitor *oVisitor)\n";
            strCpp += "{\n";
            strCpp += "\teleRec *elementRec;\n";
            strCpp += "\tprintf(\"\\n\");\n";
            strCpp += "\tprintf(\"container Accept called, foreach TOP\\n\");\n";
            strCpp += "\tprintf(\"\\n\");\n";
            strCpp += "\n";
            strCpp += "\telementRec = elementList;\n";
            strCpp += "\twhile (elementRec != NULL)\n";
            strCpp += "\t{\n";
            strCpp += "\t\telementRec->ele->Accept(oVisitor);\n";
            strCpp += "\t\tprintf(\"\\n\");\n";
            strCpp += "\t\telementRec = elementRec->next;\n";
            strCpp += "\t}\n";
            strCpp += "\n";
            strCpp += "\tprintf(\"container Accept called, foreach BOTTOM\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================
            strCSharp = "\n";
            // System.Collections is imported for ArrayList, which the C# container uses in place
            // of the linked list.
            strCSharp += "using System;\n";
            strCSharp += "using System.Collections;\n";
            strCSharp += "\n";
            strCSharp += "// File: container.cs\n";
            strCSharp += strHead;
            strCSharp += "\n";
            strCSharp += "namespace Patterns\n";
            strCSharp += "{\n";
            strCSharp += "\n";
            strCSharp += "\tpublic class container\n";
            strCSharp += "\t{\n";
            strCSharp += "\n";
            strCSharp += "\t\t// Attach an element to the container\n";
            strCSharp += "\t\tpublic void Attach(IAccept element)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"container Attach called\");\n";
            strCSharp += "\t\t\telementList.Add(element);\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t\t// Detach, remove, an element from the container\n";
            strCSharp += "\t\tpublic void Detach(IAccept element)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"container Detach called\");\n";
            // ArrayList.Remove drops only the first occurrence of the element and does nothing
            // when the element is absent, so the C# Detach needs neither of the C++ branches.
            strCSharp += "\t\t\telementList.Remove(element);\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t\t// Accept, go activate all the elements visitor calls\n";
            strCSharp += "\t\tpublic void Accept(visitor oVisitor)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\" \");\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"container Accept called, foreach TOP\");\n";
            strCSharp += "\t\t\tConsole.WriteLine(\" \");\n";
            // The foreach casts each ArrayList item to IAccept as it iterates, in attach order.
            // With elementA and elementB attached, the output is: the TOP banner, a blank line,
            // elementA's lines, a blank line, elementB's lines, a blank line, then the BOTTOM
            // banner.
            strCSharp += "\t\t\tforeach (IAccept element in elementList)\n";
            strCSharp += "\t\t\t{\n";
            strCSharp += "\t\t\t\telement.Accept(oVisitor);\n";
            strCSharp += "\t\t\t\tConsole.WriteLine(\" \");\n";
            strCSharp += "\t\t\t}\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"container Accept called, foreach BOTTOM\");\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            // The list is created by a field initializer, so the C# container needs no
            // constructor. The C++ container, by contrast, sets elementList to NULL in its
            // constructor.
            strCSharp += "\t\tprivate ArrayList elementList = new ArrayList();\n";
            strCSharp += "\t}\n";
            strCSharp += "\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            DoneExplainPage();
            // *************** End Page

            // *************** Page
            CreateExplainPage();

            // Get Class
            AddClass("elementA");

            // elementA's page follows the same layout as the container page. The elementB page
            // after it is identical except for the class name, the unique method B and the printed
            // text.
            str0 = "Let's create a couple of " + "\'" + "elements' that will ";
            str0 += "be in the container, the first one is " + "\'";
            str0 += "elementA'.\n";
            str0 += "\n";
            str0 += "All elements support the " + "\'" + "IAccept' interface calls.";
            AddDescr1(str0);

            // add the C++ source code to our screen...
            // ========================================

            AddCodeCpp("class elementA : public IAccept");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("   void Accept(visitor *oVisitor);");
            AddCodeCpp("   char *ToString(void);" + "\t// for debugging");
            AddCodeCpp("   ");
            AddCodeCpp("   void A(void);");
            AddCodeCpp("};");

            // add the C# source code to our screen...
            // ========================================

            AddCodeCSharp("public class elementA : IAccept");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("   public void Accept(visitor oVisitor)");
            AddCodeCSharp("   ...");
            AddCodeCSharp("   public void A()");
            AddCodeCSharp("   ...");
            AddCodeCSharp("};");

            // first the C++ version
            // ======================
            strHead = "// Pattern: Visitor\n";
            strHead += "// Object: elementA\n";
            strHead += "// Purpose: An element that the container will contain.\n";
            strHead += "//    This is one of the many possible classes of elements \n";
            strHead += "//    that the Visitor can visit.\n";
            strHead += "// Relationships: Support the IAccept interface.\n";
            strHead += "// Methods:\n";
            strHead += "//     Accept - Accepts a call from the container and calls the visitor.\n";
            strHead += "//     A - Class specific method\n";
            strHead += "//     ToString - Returns class name, for debugging.\n";

            strCpp = "\n";
            strCpp += "#include " + "\"";
            strCpp += "IAccept.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "visitor.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: elementA.h\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "class elementA : public IAccept\n";
            strCpp += "{\n";
            strCpp += "public:\n";
            strCpp += "\telementA(void);\n";
            strCpp += "\t~elementA(void);\n";
            strCpp += "\n";
            strCpp += "\tvoid Accept(visitor *oVisitor);\n";
            strCpp += "\tchar *ToString(void);" + "\t// for debugging\n";
            strCpp += "\n";
            strCpp += "\tvoid A(void);\n";
            strCpp += "\n";
            strCpp += "private:\n";
            // name is filled by strcpy in the constructor and returned by ToString. "elementA" is
            // 8 characters plus a terminator, so it uses 9 of the 20 bytes. The C++ visitor copies
            // this name into its own 20-byte buffer, so any element name must fit in 20 bytes
            // including the terminator.
            strCpp += "\tchar name[20];\n";
            strCpp += "};\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            strCpp += "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "#include <string.h>\n";
            strCpp += "#include " + "\"";
            strCpp += "elementA.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: elementA.cpp\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "elementA::elementA(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementA - constructor\\n\");\n";
            strCpp += "\tstrcpy(name,\"elementA\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "elementA::~elementA(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementA - destructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "\n";
            // Accept hands the visitor a pointer to this element. That callback completes the
            // exchange started in container::Accept, which knows the element only as an IAccept.
            strCpp += "void elementA::Accept(visitor *oVisitor)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementA Accept called\\n\");\n";
            strCpp += "\toVisitor->visit(this);\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "void elementA::A(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementA A called\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "char *elementA::ToString(void)" + "\t// for debugging\n";
            strCpp += "{\n";
            strCpp += "\treturn name;\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================

            strCSharp = "\n";
            strCSharp += "using System;\n";
            strCSharp += "\n";
            strCSharp += "// File: elementA.cs\n";
            strCSharp += strHead;
            strCSharp += "\n";
            strCSharp += "namespace Patterns\n";
            strCSharp += "{\n";
            strCSharp += "\n";
            // The C# elementA does not override ToString, so object.ToString returns the
            // namespace-qualified type name, Patterns.elementA. That is the text the visitor
            // prints.
            strCSharp += "\tpublic class elementA : IAccept\n";
            strCSharp += "\t{\n";
            strCSharp += "\n";
            strCSharp += "\t\tpublic void Accept(visitor oVisitor)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"elementA Accept called\");\n";
            strCSharp += "\t\t\toVisitor.visit(this);\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t\t// Class unique method\n";
            strCSharp += "\t\tpublic void A()\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"elementA A called\");\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t}\n";
            strCSharp += "\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            DoneExplainPage();
            // *************** End Page

            // *************** Page
            CreateExplainPage();

            // Get Class
            AddClass("elementB");

            // Same layout as the elementA page, with elementB, B and the elementB strings
            // substituted throughout. Both element headers include visitor.h because their Accept
            // bodies call a visitor method.
            str0 = "Let's continue creating a couple of " + "\'" + "elements' that will ";
            str0 += "be in the container, the second one is " + "\'";
            str0 += "elementB'.\n";
            str0 += "\n";
            str0 += "All elements support the " + "\'" + "IAccept' interface calls.";
            AddDescr1(str0);

            // add the C++ source code to our screen...
            // ========================================

            AddCodeCpp("class elementB : public IAccept");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("   void Accept(visitor *oVisitor);");
            AddCodeCpp("   char *ToString(void);" + "\t// for debugging");
            AddCodeCpp("   ");
            AddCodeCpp("   void B(void);");
            AddCodeCpp("};");

            // add the C# source code to our screen...
            // ========================================

            AddCodeCSharp("public class elementB : IAccept");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("   public void Accept(visitor oVisitor)");
            AddCodeCSharp("   ...");
            AddCodeCSharp("   public void B()");
            AddCodeCSharp("   ...");
            AddCodeCSharp("};");

            // first the C++ version
            // ======================
            strHead = "// Pattern: Visitor\n";
            strHead += "// Object: elementB\n";
            strHead += "// Purpose: An element that the container will contain.\n";
            strHead += "//    This is one of the many possible classes of elements \n";
            strHead += "//    that the Visitor can visit.\n";
            strHead += "// Relationships: Support the IAccept interface.\n";
            strHead += "// Methods:\n";
            strHead += "//     Accept - Accepts a call from the container and calls the visitor.\n";
            strHead += "//     B - Class specific method\n";
            strHead += "//     ToString - Returns class name, for debugging.\n";

            strCpp = "\n";
            strCpp += "#include " + "\"";
            strCpp += "IAccept.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "visitor.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: elementB.h\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "class elementB : public IAccept\n";
            strCpp += "{\n";
            strCpp += "public:\n";
            strCpp += "\telementB(void);\n";
            strCpp += "\t~elementB(void);\n";
            strCpp += "\n";
            strCpp += "\tvoid Accept(visitor *oVisitor);\n";
            strCpp += "\tchar *ToString(void);" + "\t// for debugging\n";
            strCpp += "\n";
            strCpp += "\tvoid B(void);\n";
            strCpp += "\n";
            strCpp += "private:\n";
            strCpp += "\tchar name[20];\n";
            strCpp += "};\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            strCpp += "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "#include <string.h>\n";
            strCpp += "#include " + "\"";
            strCpp += "elementB.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: elementB.cpp\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "elementB::elementB(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementB - constructor\\n\");\n";
            strCpp += "\tstrcpy(name,\"elementB\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "elementB::~elementB(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementB - destructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "\n";
            strCpp += "void elementB::Accept(visitor *oVisitor)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementB Accept called\\n\");\n";
            strCpp += "\toVisitor->visit(this);\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "void elementB::B(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"elementB B called\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "char *elementB::ToString(void)" + "\t// for debugging\n";
            strCpp += "{\n";
            strCpp += "\treturn name;\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================

            strCSharp = "\n";
            strCSharp += "using System;\n";
            strCSharp += "\n";
            strCSharp += "// File: elementB.cs\n";
            strCSharp += strHead;
            strCSharp += "\n";
            strCSharp += "namespace Patterns\n";
            strCSharp += "{\n";
            strCSharp += "\n";
            strCSharp += "\tpublic class elementB : IAccept\n";
            strCSharp += "\t{\n";
            strCSharp += "\n";
            strCSharp += "\t\tpublic void Accept(visitor oVisitor)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"elementB Accept called\");\n";
            strCSharp += "\t\t\toVisitor.visit(this);\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t\t// Class unique method\n";
            strCSharp += "\t\tpublic void B()\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"elementB B called\");\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t}\n";
            strCSharp += "\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            DoneExplainPage();
            // *************** End Page

            // *************** Page
            CreateExplainPage();

            // Get Class
            AddClass("visitor");

            str0 = "We now make a 'visitor' class to visit all the elements.  ";
            str0 += "This could be made into a base class and then all elements ";
            str0 += "could be visited by subclasses of the 'visitor class.\n";
            str0 += "\n";
            str0 += "Only one method needs to be defined here, the 'visit' method.";
            AddDescr1(str0);

            // add the C++ source code to our screen...
            // ========================================
            AddCodeCpp("class visitor");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("   void visit(IAccept *oElement);");
            AddCodeCpp("};");

            // add the C# source code to our screen...
            // ========================================
            AddCodeCSharp("public class visitor");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("   public void visit(IAccept oElement)");
            AddCodeCSharp("   ...");
            AddCodeCSharp("};");

            // first the C++ version
            // ======================
            strHead = "// Pattern: Visitor\n";
            strHead += "// Object: visitor\n";
            strHead += "// Purpose: The visitor that will be called by all elements.\n";
            strHead += "// Relationships: Support the IAccept interface.\n";
            strHead += "// Methods:\n";
            strHead += "//     visit - To be called by all elements.\n";

            strCpp = "\n";
            strCpp += "#pragma once\n";
            strCpp += "#include " + "\"";
            strCpp += "IAccept.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: visitor.h\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            // visitor.h includes only IAccept.h. visitor.cpp includes elementA.h and elementB.h,
            // because only the implementation casts to the concrete element classes and calls
            // their methods.
            strCpp += "class visitor\n";
            strCpp += "{\n";
            strCpp += "public:\n";
            strCpp += "\tvisitor(void);\n";
            strCpp += "\t~visitor(void);\n";
            strCpp += "\n";
            strCpp += "\tvoid visit(IAccept *oElement);\n";
            strCpp += "};\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            strCpp += "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "#include <string.h>\n";
            strCpp += "#include " + "\"";
            strCpp += "visitor.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "elementA.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "elementB.h" + "\"\n";
            strCpp += "\n";
            strCpp += "// File: visitor.cpp\n";
            strCpp += strHead;
            strCpp += "\n";
            strCpp += "namespace Patterns\n";
            strCpp += "{\n";
            strCpp += "\n";
            strCpp += "visitor::visitor(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"visitor - constructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "visitor::~visitor(void)\n";
            strCpp += "{\n";
            strCpp += "\tprintf(\"visitor - destructor\\n\");\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "\n";
            // visit identifies the element by name. It copies ToString into eleName, compares it
            // with "elementA" and then "elementB" using strcmp, and on a match casts to that class
            // and calls its unique method. A name matching neither prints only the first line and
            // makes no further call.
            strCpp += "void visitor::visit(IAccept *oElement)\n";
            strCpp += "{\n";
            strCpp += "\tchar eleName[20];\n";
            strCpp += "\n";
            strCpp += "\tprintf(\"visitor visit called with %s \\n\", oElement->ToString());\n";
            strCpp += "\tstrcpy(eleName,oElement->ToString());\n";
            strCpp += "\n";
            strCpp += "\t// Determine type of element and then make class specific call\n";
            strCpp += "\tif (strcmp(eleName,\"elementA\") == 0)\n";
            strCpp += "\t{\n";
            strCpp += "\t\telementA *oEleA = (elementA *)oElement;\n";
            strCpp += "\t\tprintf(\"...found to be elementA object\\n\");\n";
            strCpp += "\t\toEleA->A();      // Class specific call\n";
            strCpp += "\t}\n";
            strCpp += "\telse if (strcmp(eleName,\"elementB\") == 0)\n";
            strCpp += "\t{\n";
            strCpp += "\t\telementB *oEleB = (elementB *)oElement;\n";
            strCpp += "\t\tprintf(\"...found to be elementB object\\n\");\n";
            strCpp += "\t\toEleB->B();      // Class specific call\n";
            strCpp += "\t}\n";
            strCpp += "}\n";
            strCpp += "\n";
            strCpp += "} // namespace Patterns\n";
            strCpp += "\n";
            strCpp += "// ==========================================\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================
            strCSharp = "\n";
            strCSharp += "using System;\n";
            strCSharp += "using System.Text;\n";
            strCSharp += "\n";
            strCSharp += "// File: visitor.cs\n";
            strCSharp += strHead;
            strCSharp += "\n";
            strCSharp += "namespace Patterns\n";
            strCSharp += "{\n";
            strCSharp += "\n";
            strCSharp += "\tpublic class visitor\n";
            strCSharp += "\t{\n";
            strCSharp += "\n";
            strCSharp += "\t\tpublic void visit(IAccept oElement)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\tConsole.WriteLine(\"visitor visit called with \" + oElement.ToString());\n";
            strCSharp += "\n";
            strCSharp += "\t\t\t// Determine type of element and then make class specific call\n";
            strCSharp += "\n";
            // The C# visitor compares the exact runtime type with ==, so only an object whose type
            // is exactly elementA or elementB matches. An instance of a class derived from either,
            // or any other IAccept, gets only the first line printed.
            strCSharp += "\t\t\tif (oElement.GetType() == typeof(elementA))\n";
            strCSharp += "\t\t\t{\n";
            strCSharp += "\t\t\t\telementA oEleA = (elementA)oElement;\n";
            strCSharp += "\t\t\t\tConsole.WriteLine(\"...found to be elementA object\");\n";
            strCSharp += "\t\t\toEleA.A();      // Class specific call\n";
            strCSharp += "\t\t\t}\n";
            strCSharp += "\t\t\telse if (oElement.GetType() == typeof(elementB))\n";
            strCSharp += "\t\t\t{\n";
            strCSharp += "\t\t\t\telementB oEleB = (elementB)oElement;\n";
            strCSharp += "\t\t\t\tConsole.WriteLine(\"...found to be elementB object\");\n";
            strCSharp += "\t\t\t\toEleB.B();      // Class specific call\n";
            strCSharp += "\t\t\t}\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\n";
            strCSharp += "\t}\n";
            strCSharp += "\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            DoneExplainPage();
            // *************** End Page

            // *************** Page
            CreateExplainPage();

            // The test program page names no class and builds no header block. strHead still holds
            // the visitor header, but neither listing on this page uses it.
            str0  = "* Now we create a small test fragment so we can walk through the ";
            str0 += "pattern to see how it works.\n";
            str0 += "\n";
            AddDescr1(str0);

            // add the C++ source code to our screen...
            // ========================================
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");

            // add the C# source code to our screen...
            // ========================================
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");

            // The C++ test program creates the container, attaches a new elementA and elementB,
            // creates one visitor, calls Accept once and then waits on getchar. Each element is
            // cast to IAccept* before Attach.
            strCpp = "\n";
            strCpp += "#include <stdio.h>\n";
            strCpp += "#include <TCHAR.h>\n";
            strCpp += "\n";
            strCpp += "#include " + "\"";
            strCpp += "container.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "visitor.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "elementA.h" + "\"\n";
            strCpp += "#include " + "\"";
            strCpp += "elementB.h" + "\"\n";
            strCpp += "\n";
            strCpp += "using namespace Patterns;\n";
            strCpp += "\n";
            strCpp += "int _tmain(int argc, _TCHAR* argv[])\n";
            strCpp += "{\n";
            strCpp += "\t// Setup a container for elements\n";
            strCpp += "\tcontainer *contain = new container();\n";
            strCpp += "\n";
            strCpp += "\t// Create elements and attach them to the container\n";
            strCpp += "\tcontain->Attach((IAccept *)(new elementA()));\n";
            strCpp += "\tcontain->Attach((IAccept *)(new elementB()));\n";
            strCpp += "\n";
            strCpp += "\t// Create visitor object\n";
            strCpp += "\tvisitor *v1 = new visitor();\n";
            strCpp += "\n";
            strCpp += "\t// Activate the Visitor pattern\n";
            strCpp += "\tcontain->Accept(v1);\n";
            strCpp += "\n";
            strCpp += "\t// Wait for user to signal they are done\n";
            strCpp += "\tprintf(\"\\nPress an key to quit...\");\n";
            strCpp += "\tgetchar();\n";
            strCpp += "\treturn 0;\n";
            strCpp += "}\n";
            strCpp += "\n";
            // end of C++ code screen

            AddSrcCpp(strCpp, 0);

            // add the C# source code to our screen...
            // ========================================
            strCSharp = "\n";
            strCSharp += "using System;\n";
            strCSharp += "\n";
            strCSharp += "using Patterns;\n";
            strCSharp += "\n";
            // The C# test program lives in its own namespace and reaches the sample classes
            // through using Patterns. Its statements are the same ones the watch pages show one at
            // a time.
            strCSharp += "namespace App_Visitor\n";
            strCSharp += "{\n";
            strCSharp += "\tclass Program\n";
            strCSharp += "\t{\n";
            strCSharp += "\t\tstatic void Main(string[] args)\n";
            strCSharp += "\t\t{\n";
            strCSharp += "\t\t\t// Setup a container for elements\n";
            strCSharp += "\t\t\tcontainer contain = new container();\n";
            strCSharp += "\n";
            strCSharp += "\t\t\t// Create elements and attach them to the container\n";
            strCSharp += "\t\t\tcontain.Attach(new elementA());\n";
            strCSharp += "\t\t\tcontain.Attach(new elementB());\n";
            strCSharp += "\n";
            strCSharp += "\t\t\t// Create visitor object\n";
            strCSharp += "\t\t\tvisitor v1 = new visitor();\n";
            strCSharp += "\n";
            strCSharp += "\t\t\t// Activate the Visitor pattern\n";
            strCSharp += "\t\t\tcontain.Accept(v1);\n";
            strCSharp += "\n";
            strCSharp += "\t\t\t// Wait for user to signal they are done\n";
            strCSharp += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            strCSharp += "\t\t\tConsole.ReadKey();\n";
            strCSharp += "\t\t}\n";
            strCSharp += "\t}\n";
            strCSharp += "}\n";
            strCSharp += "\n";
            strCSharp += "// ==========================================\n";
            AddSrcCSharp(strCSharp, 0);

            DoneExplainPage();
            // *************** End Page

        }

        /// <summary>
        /// Builds five watch pages: four that each show one step of the C# test program, with its
        /// lines and a prose caption, and a final page holding only the expected console output.
        /// Unlike the explain pages, these carry no C++ text and no full listings.
        /// </summary>
        private void MakeWatchPages()
        {
            // Start of Work It
            // ================
            _iNumWatchSteps = 0;

            // *************** Page
            CreateWorkPage();

            String str0 = "WATCHING IT WORK - Checking the result.\n";
            str0 += "\n";
            str0 += "Create the " + "\'" + "container' object, this will hold all ";
            str0 += "the elements that we wil; create.";
            AddDescr1(str0);

            // The first watch page shows only the container construction, matching the first
            // statement of the test program's Main.
            AddCodeCSharp("// Setup a container for elements");
            AddCodeCSharp("container contain = new container();");

            DoneWorkPage();
            // *************** End Page

            // *************** Page
            CreateWorkPage();

            str0 = "WATCHING IT WORK - step 2\n";
            str0 += "\n";
            str0 += "Now create two elements and attached them to the container.";
            AddDescr1(str0);

            // These three lines match the test program's comment and its two Attach calls exactly,
            // so the watch steps line up with the listing on the last explain page.
            AddCodeCSharp("// Create elements and attach them to the container");
            AddCodeCSharp("contain.Attach(new elementA());");
            AddCodeCSharp("contain.Attach(new elementB());");

            DoneWorkPage();
            // *************** End Page

            // *************** Page
            CreateWorkPage();

            str0 = "WATCHING IT WORK - step 3\n";
            str0 += "\n";
            str0 += "Now we create a " + "\'" + "visitor' object, this could ";
            str0 += "have been one of many different objects all using the same base class.\n";
            str0 += "\n";
            str0 += "In that case, we could send any of the visitors and in any order.";
            AddDescr1(str0);

            AddCodeCSharp("// Create visitor object");
            AddCodeCSharp("visitor v1 = new visitor();");

            DoneWorkPage();
            // *************** End Page

            // *************** Page
            CreateWorkPage();

            str0 = "WATCHING IT WORK - step 4\n";
            str0 += "\n";
            str0 += "Now we send the " + "\'" + "visitor' object to the container.  ";
            str0 += "The container will then send it to all the elements that it contains.\n";
            str0 += "\n";
            str0 += "Each of the elements will then make a call to the " + "\'" + "visitor' object.";
            AddDescr1(str0);

            // The single Accept call is where all visiting happens. The results page that follows
            // is the output of this call together with the earlier Attach calls and the closing
            // prompt.
            AddCodeCSharp("// Activate the Visitor pattern");
            AddCodeCSharp("contain.Accept(v1);");

            DoneWorkPage();
            // *************** End Page

            // *************** Page
            CreateWorkPage();

            // The results page has no code lines, only text. Traced through the C# sample: two
            // Attach calls print two Attach lines, then Accept prints the TOP banner and a blank
            // line. elementA prints its Accept line, the visitor prints its line, the type check
            // matches and A prints. A blank line follows, then the same four lines for elementB, a
            // blank line, the BOTTOM banner and Main's quit prompt.
            str0 = "WATCHING IT WORK - results\n";
            str0 += "\n";
            str0 += "container Attach called\n";
            str0 += "container Attach called\n";
            str0 += "\n";
            str0 += "container Accept called, foreach TOP\n";
            str0 += "\n";
            str0 += "elementA Accept called\n";
            // The element names here carry the Patterns namespace, and elementA comes before
            // elementB. Both details match the C# program rather than the C++ one, whose names are
            // bare strings and whose list runs head-first.
            str0 += "visitor visit called with Patterns.elementA\n";
            str0 += "...found to be elementA object\n";
            str0 += "elementA A called\n";
            str0 += "\n";
            str0 += "elementB Accept called\n";
            str0 += "visitor visit called with Patterns.elementB\n";
            str0 += "...found to be elementB object\n";
            str0 += "elementB B called\n";
            str0 += "\n";
            str0 += "container Accept called, foreach BOTTOM\n";
            str0 += "\n";
            str0 += "Press an key to quit...\n";
            str0 += "\n";
            AddDescr1(str0);

            DoneWorkPage();
            // *************** End Page
        }

    } // class Visitor : PatternBase
}
