/*
 * Builds the teaching content for a stack-based interpreter and runs entirely from the
 * constructor. The constructor fills the inherited text fields and picture, calls MakeExplainPages
 * and then MakeWatchPages, and adds their step counters into the total. MakeExplainPages opens a
 * chain of explain pages, each with a description, short C++ and C# snippets, and sometimes a full
 * C++ and C# listing assembled line by line into one string. MakeWatchPages opens work pages that
 * walk through running the demo and end with the console output the C# listing prints. The
 * listings are only text here; nothing in them runs inside this class.
 */
namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Keeps all its state in fields inherited from PatternBase. The constructor is the only entry
    /// point, and both page builders have no access modifier, so they are private and called only
    /// from the constructor.
    /// </summary>
    class Interpreter : PatternBase
    {
        /// <summary>
        /// Sets the text fields first and builds the pages after. The shown page builders never
        /// read these fields, so only the final step count depends on the order of the calls below.
        /// </summary>
        public Interpreter()
        {
            // _Header and _title hold the same literal but are separate assignments, so renaming
            // the pattern means editing both, plus the prefix inside _ToolTip and _what.
            _Header = "Interpreter";
            // The tooltip joins a fixed "Pattern: Interpreter - " prefix to the same sentence that
            // is assigned to _phrase a few lines down. The two are separate literals, so editing
            // one does not change the other.
            _ToolTip = "Pattern: Interpreter - " +
            "Extendable stack-based interpreter with methods to register expression handlers.";
            _title = "Interpreter";
            // _what is a short name-plus-summary line, while _phrase repeats the tooltip's longer
            // description without the prefix.
            _what = "Interpreter - Stack-based interpreter.";
            _phrase = "Extendable stack-based interpreter with methods to register expression handlers.";
            // The rationale splits its paragraphs with "\n\n" and starts the first paragraph with
            // a tab character, so any code that displays it sees that tab as leading whitespace.
            _why =
            "	Interpreters are a simple way to add in limited scripting to your program.\n" +
            "\n" +
            "Using a command and value based language can add in remote control to your program, simply by passing in a new command file.\n" +
            "\n" +
            "Tell your program to open a document, print it, then save it as a renamed document in a special folder.  Any sequence can be added once a simple interpreter is in place.";

            // Reads the image from the project's generated resource class, so a resource named
            // Interpreter must exist for this line to compile.
            _Picture = PatternExpert.Properties.Resources.Interpreter;
            // Builds the explain pages before the watch pages, so the explain steps come first in
            // whatever sequence the base keeps.
            MakeExplainPages();
            MakeWatchPages();
            // Both builders zero their own counter before adding pages, so this sum must be taken
            // after both calls; moving it above them would read the counters before they are
            // filled. The 2 is added on top of whatever the two counters hold after the calls.
            _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
        }


        //******************************************************************************
        void MakeExplainPages()
        {
            // Zeroes the explain-step counter that the constructor adds into _NumOfSteps. Every
            // page below is opened by CreateExplainPage and closed by DoneExplainPage before the
            // next opens, in this order: interface, element types, verbs, record, add, subtract,
            // print, interpreter class, registration, interprete, dispatch loop, summary, test
            // program.
            _iNumExplainSteps = 0;
            CreateExplainPage();
            // This first page names an interface, while the handler and interpreter pages further
            // down use AddClass for their types.
            AddInterface("IExpressionHandler");
            string sWhy = "We first define an interface for all expression handlers.\n\n" +
            "We also define the ElementRec that will hold the information.\n\n" +
            "We can have as many handlers as we desire. Each one expects an expression in a specific order on the stack of incoming commands.";
            AddDescr1(sWhy);
            // The C++ snippet takes a pointer to the head pointer, so a handler can move the top
            // of the linked stack. The C# snippet takes a Stack reference that a handler changes
            // in place by popping and pushing.
            AddCodeCpp("class IExpressionHandler");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("  // Returns true if handled, false if not");
            AddCodeCpp("  // If handled, changes the stack");
            AddCodeCpp("  virtual bool handle(ElementRec **stack) = 0;");
            AddCodeCpp("};");
            AddCodeCSharp("public interface IExpressionHandler");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("  // Returns true if handled, false if not");
            AddCodeCSharp("  // If handled, changes the stack");
            AddCodeCSharp("  public virtual bool handle(Stack stack) ...");
            AddCodeCSharp("}");
            // This header block is spliced into the C++ header part, the C++ source part and the
            // C# listing. One edit here changes all three, and the block still says
            // IExpressionHandler.h even inside the .cs listing.
            string sDoc = "// Pattern: Interpreter\n" +
            "// File: IExpressionHandler.h\n" +
            "// Object: IExpressionHandler\n" +
            "// Purpose: Base class for all expression handlers, common way\n" +
            "//    to pull and evaluate what is on the stack.\n" +
            "// Relationships: Base, so none.\n" +
            "// Methods:\n" +
            "//     handleExpression - Process what is on the stack.\n";

            // Each full listing is one string built by repeated appends. The C++ string holds the
            // header, a "// ====" divider line and the .cpp source. It starts with a newline,
            // which the other listings also do.
            string sCode = "\n";
            sCode += "#pragma once\n";
            sCode += "// File: IExpressionHandler.h\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "/*\n";
            sCode += "IExpressionHandler\n";
            // The block comment inside the listing gives example stack shapes for add, print and
            // event. Its element order differs from the value-value-verb order the handlers below
            // actually test, so it describes the idea rather than the exact matching rule.
            sCode += "\tLooks on the 'stack' for a 'pattern' that it handles,\n";
            sCode += "\t\te.g.  Verb(Add) integer(4) integer(5)\n";
            sCode += "\t\tand puts result back on the stack if approtiate\n";
            sCode += "\n";
            sCode += "\t\te.g.  Verb(Print) integer(9)\n";
            sCode += "\t\tnothing put back on the stack\n";
            sCode += "\n";
            sCode += "\t\te.g.  Verb(Event) class object(receiver of the event)\n";
            sCode += "*/\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "// Element in the 'stack' to be interpreted\n";
            sCode += "//Verbs\n";
            sCode += "//\tAdd\n";
            sCode += "//\tSubtract\n";
            sCode += "//\tEvent(int iEvtID)\n";
            sCode += "\n";
            sCode += "//Objects\n";
            sCode += "//\tClass objects\n";
            sCode += "\n";
            sCode += "//Values\n";
            sCode += "//\tintegers\n";
            // In the listing, elementType starts at 1, so a zeroed record never passes as a valid
            // type. expressionType starts at 0 with expr_None, the value handlers write into the
            // verb field when they turn a verb record into a result value.
            sCode += "enum elementType {\n";
            sCode += "\tele_Verb = 1,\n";
            sCode += "\tele_Object,\n";
            sCode += "\tele_val\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "enum expressionType {\n";
            sCode += "\texpr_None = 0,\n";
            sCode += "\texpr_Add,\n";
            sCode += "\texpr_Subtract,\n";
            sCode += "\texpr_Print\n";
            sCode += "};\n";
            sCode += "\n";
            // ElementRec is a singly linked node. The head pointer is the top of the stack and
            // each next link points one element deeper. The test program mallocs these records,
            // and handlers free the ones they consume.
            sCode += "typedef struct ElementRec\n";
            sCode += "{\n";
            sCode += "\telementType iType;\t// Object type,  Verb or Object or Value\n";
            sCode += "\texpressionType iVerb;\t// Verb\n";
            sCode += "\tint iData;\t// Additional info use about the object or Value\n";
            sCode += "\tElementRec *next;\t\t// Next in the list\n";
            sCode += "}ElementRec;\n";
            sCode += "\n";
            sCode += "\n";
            sCode += "class IExpressionHandler\n";
            sCode += "{\n";
            sCode += "public:\n";
            sCode += "\tIExpressionHandler(void);\n";
            sCode += "\t~IExpressionHandler(void);\n";
            sCode += "\n";
            sCode += "\t// Returns true if handled, false if not\n";
            sCode += "\t// If handled, changes the stack\n";
            // Pure virtual in the C++ listing, so every concrete handler must supply
            // handleExpression and the base can never be created on its own.
            sCode += "\tvirtual bool handleExpression(ElementRec **stack) = 0;\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            sCode += "\n";
            sCode += "#include \"IExpressionHandler.h\"\n";
            sCode += "\n";
            sCode += "// File: IExpressionHandler.cpp\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "IExpressionHandler::IExpressionHandler(void)\n";
            sCode += "{\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "IExpressionHandler::~IExpressionHandler(void)\n";
            sCode += "{\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            // Hands the finished C++ listing to the base before sCode is reset for the C# listing.
            // sCode is reused, so the reset below must come after this call, or the C++ text would
            // be lost.
            AddSrcCpp(sCode, 0);

            // The reset to a single newline starts the C# listing from scratch rather than
            // appending to the C++ text that was just passed on.
            sCode = "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "\n";
            sCode += "// File: IExpressionHandler.cs\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            // In this listing the base is a class whose handleExpression always returns false, so
            // by itself it declines every stack it is given.
            sCode += "\tpublic class IExpressionHandler\n";
            sCode += "\t{\n";
            sCode += "\t\t// Returns true if handled, false if not\n";
            sCode += "\t\t// If handled, changes the stack\n";
            sCode += "\t\tbool handleExpression(Stack stack)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\treturn false;\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";

            AddSrcCSharp(sCode, 0);
            DoneExplainPage();
            // The second page has snippets only and no full listing, because the element-type enum
            // is already part of the IExpressionHandler listing above.
            CreateExplainPage();

            // Three element kinds are described here. Only ele_val and ele_Verb are tested by the
            // handlers in the listings; ele_Object is defined but no handler matches on it.
            sWhy = "Let's make some definitions for events coming in through the stack.\n\n" +
            "We will specify an element type, we are supporting 3 types here. Each object will be one of these types.";
            AddDescr1(sWhy);
            AddCodeCpp("enum elementType {");
            AddCodeCpp("   ele_Verb = 1,   // Verb saying what action to take");
            AddCodeCpp("   ele_Object,     // Any object");
            AddCodeCpp("   ele_val         // Value, integer");
            AddCodeCpp("};");
            AddCodeCSharp("enum elementType {");
            AddCodeCSharp("   ele_Verb = 1,   // Verb saying what action to take");
            AddCodeCSharp("   ele_Object,     // Any object");
            AddCodeCSharp("   ele_val         // Value, integer");
            AddCodeCSharp("};");
            DoneExplainPage();
            CreateExplainPage();

            // The verb values are the only thing that lets each handler tell its expression apart
            // from the others. Adding a new verb here means adding a handler that compares against
            // it, or nothing will consume that verb.
            sWhy = "Now we will create a list of 'verbs' in the enum 'expressionType'. " +
            "These will directly correspond to each of the handlers.\n\n" +
            "The verbs are key to each handler recognizing if it can handle the expression.";
            AddDescr1(sWhy);
            AddCodeCpp("enum expressionType {");
            AddCodeCpp("   expr_None = 0,");
            AddCodeCpp("   expr_Add,");
            AddCodeCpp("   expr_Subtract,");
            AddCodeCpp("   expr_Print");
            AddCodeCpp("};");
            AddCodeCSharp("enum expressionType {");
            AddCodeCSharp("   expr_None = 0,");
            AddCodeCSharp("   expr_Add,");
            AddCodeCSharp("   expr_Subtract,");
            AddCodeCSharp("   expr_Print");
            AddCodeCSharp("};");
            DoneExplainPage();
            CreateExplainPage();

            // The C++ record carries a next pointer because the C++ stack is a hand-built linked
            // list. The C# class has no link field, because System.Collections.Stack keeps the
            // order. Its constructor takes type, verb and data, as the C# test program calls it.
            sWhy = "The element definition is held in an object of the class 'ElementRec'. " +
            "This object holds the type, a verb, and additional data.\n\n" +
            "We pass in all values in the constructor, to make coding cleaner.";
            AddDescr1(sWhy);
            AddCodeCpp("typedef struct ElementRec {");
            AddCodeCpp("   elementType eType;   // Object type, Verb or Object or Value");
            AddCodeCpp("   expressionType eVerb;   // Verb");
            AddCodeCpp("   int iData;      // Additional info use about the object or Value");
            AddCodeCpp("   ElementRec *next;    // Next in the list");
            AddCodeCpp("}ElementRec;");
            AddCodeCSharp("public class ElementRec {");
            AddCodeCSharp("   public ElementRec() ...");
            AddCodeCSharp("   public elementType eType;");
            AddCodeCSharp("   public expressionType eVerb;");
            AddCodeCSharp("   public int iData;");
            AddCodeCSharp("}");
            DoneExplainPage();
            CreateExplainPage();
            // Opens the add-handler page. It is the first concrete handler, and the interpreter
            // tries it first in the demo because it is registered first.
            AddClass("expressionAdd");
            sWhy = "Now we add in all our expression handlers.\n\n"+
            "All the handlers override the 'handleExpression' method from the interface 'IExpressionHandler'.\n\n" +
            "The first handler handles adding two numbers together.\n";
            AddDescr1(sWhy);
            AddCodeCpp("class expressionAdd : public IExpressionHandler");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  expressionAdd(void);");
            AddCodeCpp("  ~expressionAdd(void);");
            AddCodeCpp(" bool handle(ElementRec **stack);");
            AddCodeCpp("};");
            AddCodeCSharp("public class expressionAdd : IExpressionHandler");
            AddCodeCSharp("{");
            AddCodeCSharp("  public expressionAdd() ...");
            AddCodeCSharp("  ");
            AddCodeCSharp("  public bool handle(Stack stack) ...");
            AddCodeCSharp("}");
            // sDoc is reassigned for each handler. This is safe because the IExpressionHandler
            // listings that used the earlier text were already built and handed off.
            sDoc = "// Pattern: Interpreter\n" +
                    "// File: expressionAdd.h\n" +
                    "// Object: expressionAdd\n" +
                    "// Purpose: Handler that does an 'add'\n" +
                    "// Relationships: Derived from the base class 'IExpressionHandler'\n" +
                    "// Methods:\n" +
                    "//     handleExpression - Process what is on the stack, if it fits what\n" +
                    "//        we can handle.\n";
            sCode = "\n";
            sCode += "#pragma once\n";
            sCode += "#include \"IExpressionHandler.h\"\n";
            sCode += "\n";
            sCode += "// File: expressionAdd.h\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "class expressionAdd : public IExpressionHandler\n";
            sCode += "{\n";
            sCode += "public:\n";
            sCode += "\texpressionAdd(void);\n";
            sCode += "\t~expressionAdd(void);\n";
            sCode += "\n";
            sCode += "\t// Returns true if handled, false if not\n";
            sCode += "\t// If handled, changes the stack\n";
            sCode += "\tbool handleExpression(ElementRec **stack);\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            sCode += "\n";
            sCode += "#include <stdio.h>\n";
            sCode += "#include <stdlib.h>\n";
            sCode += "\n";
            sCode += "// File: expressionAdd.cpp\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "#include \"expressionAdd.h\"\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "expressionAdd::expressionAdd(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionAdd constructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "expressionAdd::~expressionAdd(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionAdd destructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// Returns true if handled, false if not\n";
            sCode += "// If handled, changes the stack\n";
            // The C++ add handler reads three records from the head: wk1 and wk2 must be values
            // and wk3 the Add verb. On a match it frees wk1 and wk2, rewrites wk3 in place as a
            // value holding wk1 plus wk2, and moves the head to wk3, so the stack shrinks by two.
            // For 12 4 Add 7 Subtract Print, the head becomes 16 7 Subtract Print. On any mismatch
            // it frees and relinks nothing and returns false.
            sCode += "bool expressionAdd::handleExpression(ElementRec **stack)\n";
            sCode += "{\n";
            sCode += "\tbool bHandled = false;\n";
            sCode += "\tElementRec *wk1, *wk2, *wk3;\n";
            sCode += "\n";
            sCode += "\t// Look for sequence of    Integer  Integer  Verb(Add)\n";
            sCode += "\twk1 = *stack;\n";
            sCode += "\tif (wk1->iType == ele_val)\t// Integer\n";
            sCode += "\t{\n";
            sCode += "\t\twk2 = wk1->next;\n";
            sCode += "\t\tif (wk2->iType == ele_val)\t// Integer\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\twk3= wk2->next;\n";
            sCode += "\n";
            sCode += "\t\t\tif (wk3->iType == ele_Verb)\t// Verb\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tif (wk3->iVerb == expr_Add)\t // (Add)\n";
            sCode += "\t\t\t\t{\n";
            sCode += "\t\t\t\t\tint iVal1, iVal2, iResult;\n";
            sCode += "\n";
            sCode += "\t\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\t\tprintf(\"expressionAdd.handleExpression called\\n\");\n";
            sCode += "\t\t\t\t\tiVal1 = wk1->iData;\n";
            sCode += "\t\t\t\t\tiVal2 = wk2->iData;\n";
            sCode += "\t\t\t\t\tiResult = iVal1 + iVal2;\n";
            sCode += "\n";
            sCode += "\t\t\t\t\t// Remove first record from the stack   wk1\n";
            // wk3 is kept rather than freed because it becomes the result record. Only the two
            // operand records are released, and the head is moved to wk3 afterwards, so nothing
            // still points at the freed memory.
            sCode += "\t\t\t\t\tfree(wk1);\n";
            sCode += "\t\t\t\t\t// Remove second record from the stack   wk2\n";
            sCode += "\t\t\t\t\tfree(wk2);\n";
            sCode += "\t\t\t\t\t// Change third record from Verb to integer with result\n";
            sCode += "\t\t\t\t\twk3->iType = ele_val;\n";
            sCode += "\t\t\t\t\twk3->iVerb = expr_None;\n";
            sCode += "\t\t\t\t\twk3->iData = iResult;\n";
            sCode += "\t\t\t\t\tprintf(\"expressionAdd, result = %d\\n\", iResult);\n";
            sCode += "\n";
            sCode += "\t\t\t\t\t// Point start of stack to new position\n";
            sCode += "\t\t\t\t\t*stack = wk3;\n";
            sCode += "\t\t\t\t}\n";
            sCode += "\t\t\t}\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\tif (!bHandled)\n";
            sCode += "\t{\n";
            sCode += "\t\tprintf(\"expressionAdd.handleExpression called but skipped\\n\");\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\treturn bHandled;\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCpp(sCode, 0);

            // Starts the C# add listing. Unlike the C++ version, it cannot peek at elements, so it
            // pops them and must put them back when it declines.
            sCode = "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "\n";
            sCode += "// File: expressionAdd.cs\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "\tpublic class expressionAdd : IExpressionHandler\n";
            sCode += "\t{\n";
            sCode += "\t\tpublic expressionAdd()\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tConsole.WriteLine(\"expressionAdd constructor called\");\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\t// Returns true if handled, false if not\n";
            sCode += "\t\t// If handled, changes the stack\n";
            sCode += "\t\tpublic bool handleExpression(Stack stack)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tbool bHandled = false;\n";
            sCode += "\t\t\tArrayList\tholdRec;\n";
            sCode += "\t\t\tElementRec elem0,elem1,elem2;\n";
            sCode += "\n";
            // Returns before any pop when fewer than three elements remain, leaving the stack
            // untouched and printing no "skipped" line. The sample output depends on this: once
            // only 9 Print remains, the add handler declines silently.
            sCode += "\t\t\tif (stack.Count < 3)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\t// Not enough data for a add\n";
            sCode += "\t\t\t\treturn bHandled;\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\t// Pull elements from the stack\n";
            sCode += "\t\t\tholdRec = new ArrayList();\n";
            // Pops three times, top first, so holdRec[0] is the top element (first operand), [1]
            // the next value and [2] the element expected to be the verb. The ArrayList indexes
            // follow pop order.
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Integer  Verb(Add)\n";
            sCode += "\t\t\telem0 = (ElementRec)holdRec[0];\n";
            sCode += "\t\t\telem1 = (ElementRec)holdRec[1];\n";
            sCode += "\t\t\telem2 = (ElementRec)holdRec[2];\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Integer  Verb(Add)\n";
            sCode += "\t\t\tif ((elem0.eType == elementType.ele_val) // Integer\n";
            sCode += "\t\t\t\t&& (elem1.eType == elementType.ele_val) // Integer\n";
            sCode += "\t\t\t\t&& (elem2.eType == elementType.ele_Verb) // Verb\n";
            sCode += "\t\t\t\t&& (elem2.eVerb == expressionType.expr_Add)) // (Add)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tint iVal1, iVal2, iResult;\n";
            sCode += "\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionAdd.handleExpression called\");\n";
            sCode += "\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\tiVal1 = elem0.iData;\n";
            sCode += "\t\t\t\tiVal2 = elem1.iData;\n";
            sCode += "\t\t\t\tiResult = iVal1 + iVal2;\n";
            sCode += "\n";
            sCode += "\t\t\t\t// Change third record from Verb to integer with result\n";
            // The result is written into elem0, the first value record, and only that record is
            // pushed back. elem1 and the verb record are dropped. For 12 4 Add, elem0 becomes
            // value 16 with expr_None, leaving 16 7 Subtract Print.
            sCode += "\t\t\t\telem0.eType = elementType.ele_val;\n";
            sCode += "\t\t\t\telem0.eVerb = expressionType.expr_None;\n";
            sCode += "\t\t\t\telem0.iData = iResult;\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionAdd, result to push is \" + iResult.ToString());\n";
            sCode += "\t\t\t\tstack.Push(elem0);\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\tif (!bHandled)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionAdd.handleExpression called but skipped\");\n";
            sCode += "\t\t\t\t// Not handled, so put back on the stack\n";
            // Pushes in reverse pop order, elem2 first and elem0 last, so the original top returns
            // to the top. Pushing in pop order would reverse the three. When add sees 16 7
            // Subtract, this puts back Subtract, 7, 16 and prints the single "skipped" line shown
            // in the results page.
            sCode += "\t\t\t\tstack.Push(elem2);\n";
            sCode += "\t\t\t\tstack.Push(elem1);\n";
            sCode += "\t\t\t\tstack.Push(elem0);\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\treturn bHandled;\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCSharp(sCode, 0);
            DoneExplainPage();
            CreateExplainPage();
            // Opens the subtract page. Its description is just the class name, and the listings
            // repeat the add handler's structure with a different verb and operator.
            AddClass("expressionSubtract");
            AddDescr1("expressionSubtract.\n");
            sDoc = "// Pattern: Interpreter\n" +
                    "// File: expressionSubtract.h\n" +
                    "// Object: expressionSubtract\n" +
                    "// Purpose: Handler that does an 'subtract'\n" +
                    "// Relationships: Derived from the base class 'IExpressionHandler'\n" +
                    "// Methods:\n" +
                    "//     handleExpression - Process what is on the stack, if it fits what\n" +
                    "//        we can handle.\n";
            sCode = "\n";
            sCode += "#pragma once\n";
            sCode += "#include \"IExpressionHandler.h\"\n";
            sCode += "\n";
            sCode += "// File: expressionSubtract.h\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "class expressionSubtract : public IExpressionHandler\n";
            sCode += "{\n";
            sCode += "public:\n";
            sCode += "\texpressionSubtract(void);\n";
            sCode += "\t~expressionSubtract(void);\n";
            sCode += "\n";
            sCode += "\t// Returns true if handled, false if not\n";
            sCode += "\t// If handled, changes the stack\n";
            sCode += "\tbool handleExpression(ElementRec **stack);\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            sCode += "\n";
            sCode += "#include <stdio.h>\n";
            sCode += "#include <stdlib.h>\n";
            sCode += "\n";
            sCode += "// File: expressionSubtract.cpp\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "#include \"expressionSubtract.h\"\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "expressionSubtract::expressionSubtract(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionSubtract constructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "expressionSubtract::~expressionSubtract(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionSubtract destructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// Returns true if handled, false if not\n";
            sCode += "// If handled, changes the stack\n";
            // Matches value, value, Subtract from the head and computes head minus next. For 16 7
            // Subtract, iVal1 is 16 and iVal2 is 7, giving 9 rather than -7, so the operand order
            // depends on which value sits on top.
            sCode += "bool expressionSubtract::handleExpression(ElementRec **stack)\n";
            sCode += "{\n";
            sCode += "\tbool bHandled = false;\n";
            sCode += "\tElementRec\t*wk1, *wk2, *wk3;\n";
            sCode += "\n";
            sCode += "\t// Look for sequence of    Integer  Integer  Verb(Subtract)\n";
            sCode += "\twk1 = *stack;\n";
            sCode += "\tif (wk1->iType == ele_val)\t// Integer\n";
            sCode += "\t{\n";
            sCode += "\t\twk2 = wk1->next;\n";
            sCode += "\t\tif (wk2->iType == ele_val)\t// Integer\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\twk3= wk2->next;\n";
            sCode += "\n";
            sCode += "\t\t\tif (wk3->iType == ele_Verb)\t// Verb\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tif (wk3->iVerb == expr_Subtract) // (Subtract)\n";
            sCode += "\t\t\t\t{\n";
            sCode += "\t\t\t\t\tint iVal1, iVal2, iResult;\n";
            sCode += "\n";
            sCode += "\t\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\t\tprintf(\"expressionSubtract.handleExpression called\\n\");\n";
            sCode += "\t\t\t\t\tiVal1 = wk1->iData;\n";
            sCode += "\t\t\t\t\tiVal2 = wk2->iData;\n";
            sCode += "\t\t\t\t\tiResult = iVal1 - iVal2;\n";
            sCode += "\n";
            sCode += "\t\t\t\t\t// Remove first record from the stack   wk1\n";
            // As in the add handler, the two operand records are freed and the verb record is
            // reused for the result, with the head moved to it.
            sCode += "\t\t\t\t\tfree(wk1);\n";
            sCode += "\t\t\t\t\t// Remove second record from the stack   wk2\n";
            sCode += "\t\t\t\t\tfree(wk2);\n";
            sCode += "\t\t\t\t\t// Chage third record from Verb to integer with result\n";
            sCode += "\t\t\t\t\twk3->iType = ele_val;\n";
            sCode += "\t\t\t\t\twk3->iVerb = expr_None;\n";
            sCode += "\t\t\t\t\twk3->iData = iResult;\n";
            sCode += "\t\t\t\t\tprintf(\"expressionSubtract, result = %d\\n\", iResult);\n";
            sCode += "\n";
            sCode += "\t\t\t\t\t// Point start of stack to new position\n";
            sCode += "\t\t\t\t\t*stack = wk3;\n";
            sCode += "\t\t\t\t}\n";
            sCode += "\t\t\t}\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\tif (!bHandled)\n";
            sCode += "\t{\n";
            sCode += "\t\tprintf(\"expressionSubtract.handleExpression called but skipped\\n\");\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\treturn bHandled;\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCpp(sCode, 0);
            sCode = "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "\n";
            sCode += "// File: expressionSubtract.cs\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "\tpublic class expressionSubtract : IExpressionHandler\n";
            sCode += "\t{\n";
            sCode += "\t\tpublic expressionSubtract()\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tConsole.WriteLine(\"expressionSubtract constructor called\");\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\t// Returns true if handled, false if not\n";
            sCode += "\t\t// If handled, changes the stack\n";
            // The C# subtract handler uses the same guard, pop, check and push-back sequence as
            // add. Only the expected verb and the minus operation differ.
            sCode += "\t\tpublic bool handleExpression(Stack stack)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tbool bHandled = false;\n";
            sCode += "\t\t\tArrayList\tholdRec;\n";
            sCode += "\t\t\tElementRec elem0,elem1,elem2;\n";
            sCode += "\n";
            sCode += "\t\t\tif (stack.Count < 3)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\t// Not enough data for a subtract\n";
            sCode += "\t\t\t\treturn bHandled;\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\t// Pull elements from the stack\n";
            sCode += "\t\t\tholdRec = new ArrayList();\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Integer  Verb(Subtract)\n";
            sCode += "\t\t\telem0 = (ElementRec)holdRec[0];\n";
            sCode += "\t\t\telem1 = (ElementRec)holdRec[1];\n";
            sCode += "\t\t\telem2 = (ElementRec)holdRec[2];\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Integer  Verb(Subtract)\n";
            sCode += "\t\t\tif ((elem0.eType == elementType.ele_val) // Integer\n";
            sCode += "\t\t\t\t&& (elem1.eType == elementType.ele_val) // Integer\n";
            sCode += "\t\t\t\t&& (elem2.eType == elementType.ele_Verb) // Verb\n";
            sCode += "\t\t\t\t&& (elem2.eVerb == expressionType.expr_Subtract)) // (Subtract)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tint iVal1, iVal2, iResult;\n";
            sCode += "\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionSubtract.handleExpression called\");\n";
            sCode += "\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\tiVal1 = elem0.iData;\n";
            sCode += "\t\t\t\tiVal2 = elem1.iData;\n";
            // elem0 was popped first, so it is the left operand: 16 on top with 7 below gives 16 -
            // 7 = 9. That 9 replaces the three elements, leaving 9 Print.
            sCode += "\t\t\t\tiResult = iVal1 - iVal2;\n";
            sCode += "\n";
            sCode += "\t\t\t\t// Change third record from Verb to integer with result\n";
            sCode += "\t\t\t\telem0.eType = elementType.ele_val;\n";
            sCode += "\t\t\t\telem0.eVerb = expressionType.expr_None;\n";
            sCode += "\t\t\t\telem0.iData = iResult;\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionSubtract, result to push is \" + iResult.ToString());\n";
            sCode += "\t\t\t\tstack.Push(elem0);\n";
            sCode += "\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\tif (!bHandled)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionSubtract.handleExpression called but skipped\");\n";
            sCode += "\t\t\t\t// Not handled, so put back on the stack\n";
            // Restores the three popped elements in reverse pop order so the stack is unchanged
            // for the next handler in the list.
            sCode += "\t\t\t\tstack.Push(elem2);\n";
            sCode += "\t\t\t\tstack.Push(elem1);\n";
            sCode += "\t\t\t\tstack.Push(elem0);\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\treturn bHandled;\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCSharp(sCode,0);
            DoneExplainPage();
            CreateExplainPage();
            // Opens the print page. Print consumes a value without producing one, so it is the
            // handler that can empty the stack.
            AddClass("expressionPrint");
            AddDescr1("expressionPrint.\n");
            sDoc = "// Pattern: Interpreter\n" +
                    "// File: expressionPrint.h\n" +
                    "// Object: expressionPrint\n" +
                    "// Purpose: Handler that does an 'print'\n" +
                    "// Relationships: Derived from the base class 'IExpressionHandler'\n" +
                    "// Methods:\n" +
                    "//     handleExpression - Process what is on the stack, if it fits what\n" +
                    "//        we can handle.\n";
            sCode = "\n";
            sCode += "#pragma once\n";
            sCode += "#include \"IExpressionHandler.h\"\n";
            sCode += "\n";
            sCode += "// File: expressionPrint.h\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "class expressionPrint : public IExpressionHandler\n";
            sCode += "{\n";
            sCode += "public:\n";
            sCode += "\texpressionPrint(void);\n";
            sCode += "\t~expressionPrint(void);\n";
            sCode += "\n";
            sCode += "\t// Returns true if handled, false if not\n";
            sCode += "\t// If handled, changes the stack\n";
            sCode += "\tbool handleExpression(ElementRec **stack);\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            sCode += "\n";
            sCode += "#include <stdlib.h>\n";
            sCode += "#include <stdio.h>\n";
            sCode += "\n";
            sCode += "// File: expressionPrint.cpp\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "#include \"expressionPrint.h\"\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "expressionPrint::expressionPrint(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionPrint constructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "expressionPrint::~expressionPrint(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"expressionPrint destructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// Returns true if handled, false if not\n";
            sCode += "// If handled, changes the stack\n";
            // The C++ print handler matches a value followed by the Print verb, prints the value,
            // frees both records and sets the head to whatever followed the verb. With 9 Print at
            // the head, that is a null pointer, which ends the interpreter's outer loop.
            sCode += "bool expressionPrint::handleExpression(ElementRec **stack)\n";
            sCode += "{\n";
            sCode += "\tbool bHandled = false;\n";
            sCode += "\tElementRec\t*wk1, *wk2, *next;\n";
            sCode += "\n";
            sCode += "\t// Look for sequence of    Integer  Verb(expr_Print)\n";
            sCode += "\twk1 = *stack;\n";
            sCode += "\tif (wk1->iType == ele_val)\t// Integer\n";
            sCode += "\t{\n";
            sCode += "\t\twk2 = wk1->next;\n";
            sCode += "\t\tif (wk2->iType == ele_Verb)\t// Verb\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tif (wk2->iVerb == expr_Print)\t// (expr_Print)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tint iResult;\n";
            sCode += "\n";
            sCode += "\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\tprintf(\"expressionPrint.handleExpression called\\n\");\n";
            sCode += "\t\t\t\tiResult = wk1->iData;\n";
            sCode += "\n";
            sCode += "\t\t\t\t// Remove first record from the stack   wk1\n";
            sCode += "\t\t\t\tfree(wk1);\n";
            sCode += "\t\t\t\t// Remove second record from the stack   wk2\n";
            // The link past wk2 is saved into next before free(wk2), because the record cannot be
            // read after it is released, and the head must still be moved to that element.
            sCode += "\t\t\t\tnext = wk2->next;\n";
            sCode += "\t\t\t\tfree(wk2);\n";
            sCode += "\n";
            sCode += "\t\t\t\tprintf(\"  result = %d \\n\", iResult);\n";
            sCode += "\n";
            sCode += "\t\t\t\t// Point start of stack to new position\n";
            sCode += "\t\t\t\t*stack = next;\n";
            sCode += "\t\t\t}\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\tif (!bHandled)\n";
            sCode += "\t{\n";
            sCode += "\t\tprintf(\"expressionPrint.handleExpression called but skipped\\n\");\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\treturn bHandled;\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCpp(sCode, 0);
            sCode = "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "\n";
            sCode += "// File: expressionPrint.cs\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "\tpublic class expressionPrint : IExpressionHandler\n";
            sCode += "\t{\n";
            sCode += "\t\tpublic expressionPrint()\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tConsole.WriteLine(\"expressionPrint constructor called\");\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\t// Returns true if handled, false if not\n";
            sCode += "\t\t// If handled, changes the stack\n";
            sCode += "\t\tpublic bool handleExpression(Stack stack)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tbool bHandled = false;\n";
            sCode += "\t\t\tArrayList\tholdRec;\n";
            sCode += "\t\t\tElementRec elem0,elem1;\n";
            sCode += "\n";
            // Needs only two elements, so its guard is lower than the arithmetic handlers'. On a
            // match it pushes nothing back, so the stack shrinks by two. For 9 Print, the count
            // drops to zero.
            sCode += "\t\t\tif (stack.Count < 2)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\t// Not enough data for a print\n";
            sCode += "\t\t\t\treturn bHandled;\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\t// Pull elements from the stack\n";
            sCode += "\t\t\tholdRec = new ArrayList();\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\t\t\tholdRec.Add(stack.Pop());\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Verb(Print)\n";
            sCode += "\t\t\telem0 = (ElementRec)holdRec[0];\n";
            sCode += "\t\t\telem1 = (ElementRec)holdRec[1];\n";
            sCode += "\n";
            sCode += "\t\t\t// Look for sequence of    Integer  Verb(Print)\n";
            sCode += "\t\t\tif ((elem0.eType == elementType.ele_val) // Integer\n";
            sCode += "\t\t\t\t&& (elem1.eType == elementType.ele_Verb) // Verb\n";
            sCode += "\t\t\t\t&& (elem1.eVerb == expressionType.expr_Print)) // Print\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tint iResult;\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionPrint.handleExpression called\");\n";
            sCode += "\t\t\t\tbHandled = true;\n";
            sCode += "\t\t\t\tiResult = elem0.iData;\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionPrint, result to print is \" + iResult.ToString());\n";
            sCode += "\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\tif (!bHandled)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tConsole.WriteLine(\"expressionPrint.handleExpression called but skipped\");\n";
            sCode += "\t\t\t\t// Not handled, so put back on the stack\n";
            // Pushes elem1 before elem0, so the popped value goes back on top of the verb and the
            // stack is as it was.
            sCode += "\t\t\t\tstack.Push(elem1);\n";
            sCode += "\t\t\t\tstack.Push(elem0);\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\treturn bHandled;\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCSharp(sCode, 0);
            DoneExplainPage();
            CreateExplainPage();
            // Opens the interpreter-class page. The description promises two routines, and the C#
            // snippet lists both registerExpression and interprete.
            AddClass("interpreter");
            sWhy = "Now is the time to define the interpreter class.\n\n" +
            "There are two routines that we need to define.\n\n" +
            "The first routine is 'registerExpression' and is where we add new handlers, as many as we want.\n";
            AddDescr1(sWhy);
            AddCodeCpp("// Register a new expression handler, checked in the order they are registered");
            AddCodeCpp("   void registerExpression(IExpressionHandler *oHandler);");
            AddCodeCSharp("   public void registerExpression(IExpressionHandler oHandler) ...");
            AddCodeCSharp("...");
            AddCodeCSharp("   public int interprete(Stack stack) ...");
            // One header block for the interpreter is spliced into the C++ header, the C++ source
            // and the C# listing. It omits a File line, unlike the handler blocks.
            sDoc = "// Pattern: Interpreter\n" +
                 "// Object: interpreter\n" +
                 "// Purpose: Interpreter, that uses all the expression handlers\n" +
                 "//   Takes a 'parsed' and 'tokenized' stack as an input.\n" +
                 "//   Called ExpressionHandlers until someone handles what is there,\n" +
                 "//   if no one handles it then ERROR occurs.\n" +
                 "// Relationships: Base class, so none.\n" +
                 "// Methods:\n" +
                 "//     registerExpression - Add a new expression handler to our list\n" +
                 "//     interprete - Interprete the parsed stack being passed in\n";
            sCode = "\n";
            sCode += "#pragma once\n";
            sCode += "// File: interpreter.h\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "#include \"IExpressionHandler.h\"\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "class interpreter\n";
            sCode += "{\n";
            sCode += "public:\n";
            sCode += "\tinterpreter(void);\n";
            sCode += "\t~interpreter(void);\n";
            sCode += "\n";
            sCode += "\t// Register a new expression handler, checked in the order they are registered\n";
            sCode += "\tvoid registerExpression(IExpressionHandler *oHandler);\n";
            sCode += "\n";
            sCode += "\t// Interprete the stack passed in\n";
            sCode += "\t// Returns -1 for no errors, returns index of error element if an error\n";
            sCode += "\tint interprete(ElementRec **stack);\n";
            sCode += "\n";
            sCode += "private:\n";
            // ExprRec is the interpreter's private linked list of registered handlers. mlist is
            // its head, and 0 means none are registered yet, which is how the constructor leaves
            // it.
            sCode += "\ttypedef struct ExprRec\n";
            sCode += "\t{\n";
            sCode += "\t\tIExpressionHandler *oHdlr;\t\n";
            sCode += "\t\tExprRec *next;\t\t// Next in the list\n";
            sCode += "\t}ExprRec;\n";
            sCode += "\n";
            sCode += "\tExprRec *mlist;\n";
            sCode += "};\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            sCode += "\n";
            sCode += "#include <stdio.h>\n";
            sCode += "#include <stdlib.h>\n";
            sCode += "\n";
            sCode += "// File: interpreter.cpp\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "#include \"interpreter.h\"\n";
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "interpreter::interpreter(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"interpreter constructor called\\n\");\n";
            sCode += "\tmlist = 0;\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "interpreter::~interpreter(void)\n";
            sCode += "{\n";
            sCode += "\tprintf(\"interpreter destructor called\\n\");\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// Register a new expression handler, checked in the order they are registered\n";
            sCode += "void interpreter::registerExpression(IExpressionHandler *oHandler)\n";
            sCode += "{\n";
            sCode += "\tExprRec *expRec, *ckRec;\n";
            sCode += "\n";
            sCode += "\tprintf(\"interpreter registerExpression called\\n\");\n";
            // Each registration mallocs a node and appends it at the tail. If the list is empty it
            // becomes the head; otherwise the loop walks to the last node. This keeps registration
            // order as trial order. Every call walks the whole list, and nothing checks for
            // duplicates, so a handler registered twice gets two nodes.
            sCode += "\texpRec = (ExprRec *)malloc(sizeof(ExprRec));\n";
            sCode += "\texpRec->oHdlr = oHandler;\n";
            sCode += "\texpRec->next = 0;\n";
            sCode += "\n";
            sCode += "\tif (mlist == 0)\n";
            sCode += "\t\tmlist = expRec;\n";
            sCode += "\telse\n";
            sCode += "\t{\n";
            sCode += "\t\tckRec = mlist;\n";
            sCode += "\t\twhile (ckRec->next != 0)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tckRec = ckRec->next;\n";
            sCode += "\t\t}\n";
            sCode += "\t\tckRec->next = expRec;\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// Interprete the stack passed in\n";
            sCode += "// Returns -1 for no errors, returns index of error element if an error\n";
            // Repeats until the head pointer is null. Each pass starts from the first registered
            // handler and stops at the first one that returns true. After a success, the next pass
            // begins again at the head of the list, so earlier-registered handlers always get the
            // first look at each new stack state.
            sCode += "int interpreter::interprete(ElementRec **stack)\n";
            sCode += "{\n";
            sCode += "\tint iIndex;\n";
            sCode += "\tExprRec *exprRec;\n";
            sCode += "\n";
            sCode += "\tprintf(\"interpreter interprete called\\n\");\n";
            sCode += "\tiIndex = 0;\n";
            sCode += "\twhile (*stack != 0)\n";
            sCode += "\t{\n";
            sCode += "\t\t// Get someone to handle the stack at its present point\n";
            // Resetting exprRec to mlist on every outer pass is what gives priority to
            // registration order, rather than continuing from the handler that last succeeded.
            sCode += "\t\texprRec = mlist;\n";
            sCode += "\t\twhile (exprRec != 0)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tif (exprRec->oHdlr->handleExpression(stack))\n";
            sCode += "\t\t\t\tbreak;\n";
            sCode += "\t\t\texprRec = exprRec->next;\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\treturn 0;\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "} // namespace Patterns\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCpp(sCode, 0);
            sCode = "\n";
            sCode += "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "\n";
            sCode += "// File: interpreter.cs\n";
            sCode += sDoc;
            sCode += "\n";
            sCode += "namespace Patterns\n";
            sCode += "{\n";
            sCode += "\n";
            sCode += "\tpublic class interpreter\n";
            sCode += "\t{\n";
            sCode += "\t\tpublic interpreter()\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tConsole.WriteLine(\"interpreter constructor called\");\n";
            // The C# interpreter keeps handlers in an ArrayList created here. registerExpression
            // appends to it, and interprete reads it by index from zero, so list order is trial
            // order.
            sCode += "\t\t\tmlist = new ArrayList();\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\t// Register a new expression handler, checked in the order they are registered\n";
            sCode += "\t\tpublic void registerExpression(IExpressionHandler oHandler)\n";
            sCode += "\t\t{\n";
            // oHandler.ToString() with no override returns the full type name, which is why the
            // results page shows lines such as "Patterns.expressionAdd".
            sCode += "\t\t\tConsole.WriteLine(\"interpreter.registerExpression called, \" + oHandler.ToString());\n";
            sCode += "\t\t\tmlist.Add(oHandler);\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\t// Interprete the stack passed in\n";
            sCode += "\t\t// Returns -1 for no errors, returns index of error element if an error\n";
            sCode += "\t\tpublic int interprete(Stack stack)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tint i;\n";
            sCode += "\t\t\tIExpressionHandler expHdlr;\n";
            sCode += "\n";
            sCode += "\t\t\tConsole.WriteLine(\"interpreter.interprete called\");\n";
            // Demo trace. Pass 1: add consumes 12 4 Add, leaving 16 7 Subtract Print. Pass 2: add
            // pops, declines and restores; subtract then yields 9. Pass 3: add and subtract fail
            // their count guards, and print consumes 9 Print. The count reaches zero and the loop
            // exits.
            sCode += "\t\t\twhile (stack.Count != 0)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\t// Get someone to handle the stack at its present point\n";
            sCode += "\t\t\t\tfor (i = 0; i < mlist.Count; i++)\n";
            sCode += "\t\t\t\t{\n";
            sCode += "\t\t\t\t\texpHdlr = (IExpressionHandler)mlist[i];\n";
            sCode += "\t\t\t\t\tif (expHdlr.handleExpression(stack))\n";
            sCode += "\t\t\t\t\t{\n";
            sCode += "\t\t\t\t\t\t// Handler was found, stack changed, restart loop\n";
            sCode += "\t\t\t\t\t\tbreak;\n";
            sCode += "\t\t\t\t\t}\n";
            sCode += "\t\t\t\t}\n";
            sCode += "\t\t\t}\n";
            sCode += "\t\t\treturn 0;\n";
            sCode += "\t\t}\n";
            sCode += "\n";
            sCode += "\t\tprivate ArrayList mlist;\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCSharp(sCode, 0);
            DoneExplainPage();
            CreateExplainPage();

            // A page on registerExpression alone. The text explains that registration order is
            // trial order, which is what lets a caller put the most common handler first.
            sWhy = "The 'registerExpression' method adds the incoming 'expressionHandler' to the list of handlers.\n\n" +
            "The handlers will get a try at evaluating an expression on the stack in the order that they are registered. " +
            "This way the caller can order the expression handlers in any order that they want.";
            AddDescr1(sWhy);
            AddCodeCpp("// Register a new expression handler, checked in the order they are registered");
            AddCodeCpp("   void registerExpression(IExpressionHandler *oHandler);");
            AddCodeCSharp("   public void registerExpression(IExpressionHandler oHandler) ...");
            DoneExplainPage();
            CreateExplainPage();
            // A page on interprete's signature only. Both snippets show just the declaration, and
            // the loop itself is shown on the next page.
            sWhy = "The second routine is 'interprete'. \n\n" +
            "This is where the parsed commands, in stack format,  are ready to be interpreted.";
            AddDescr1(sWhy);
            AddCodeCpp("// Interprete the stack passed in");
            AddCodeCpp("// Returns -1 for no errors, returns index of error element if an error");
            AddCodeCpp("   int interprete(ElementRec **stack);");
            AddCodeCSharp("   public int interprete(Stack stack) ...");
            DoneExplainPage();
            CreateExplainPage();
            // The snippets show only the inner dispatch loop for each language, one walking
            // ExprRec links and one indexing the ArrayList. The surrounding outer loop over the
            // stack is described in the text.
            sWhy = "The 'interprete' routine loops through the expression handlers and lets them see if they can handle the current expression on the stack.\n\n" +
                    "If it is not handled, this loop increments.\n\n" +
                    "If it can handle it, then this routine exits the loop, checks if more is left on the stack, and then starts the loop over if more is on the stack.";
            AddDescr1(sWhy);
            AddCodeCpp("exprRec = mlist;");
            AddCodeCpp("while (exprRec != 0)");
            AddCodeCpp("{");
            AddCodeCpp("   if (exprRec->oHdlr->handleExpression(stack)) break;");
            AddCodeCpp("   exprRec = exprRec->next;");
            AddCodeCpp("}");
            AddCodeCSharp("for (i = 0; i < mlist.Count; i++)");
            AddCodeCSharp("{");
            AddCodeCSharp("   expHdlr = (IExpressionHandler)mlist[i];");
            AddCodeCSharp("   if (expHdlr.handleExpression(stack))");
            AddCodeCSharp("      break;");
            AddCodeCSharp("}");
            
            DoneExplainPage();
            CreateExplainPage();
            // A summary page with text and no code snippets. It names input order and per-handler
            // error handling as the places to look when results are wrong.
            sWhy = "This Interpreter is very simple.\n\n" +
            "Any problems will usually be in one of two areas:\n\n" +
            "1) Input stack not parsed properly and elements not in the proper order.\n" +
            "2) Error handling for each expression handler.\n\n" +
            "Interpreter - Stack-based interpreter";
            AddDescr1(sWhy);
            DoneExplainPage();
            CreateExplainPage();
            // The last explain page, holding both test programs. Its snippets are just the
            // main-method shells, and the bodies appear in the full listings below.
            sWhy = "* Now we create a small test fragment so we can walk through the " +
            "pattern to see how it works.";
            AddDescr1(sWhy);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("...");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            // The C++ test program creates the handlers, creates the interpreter and registers
            // add, subtract, then print. It then builds the stack by making each new record the
            // head, so the first record linked ends at the bottom. Linking Print, Subtract, 7,
            // Add, 4, 12 in that order gives 12 4 Add 7 Subtract Print from the head down.
            sCode = "\n";
            sCode += "#include <stdio.h>\n";
            sCode += "#include <tchar.h>\n";
            sCode += "#include <malloc.h>\n";
            sCode += "\n";
            sCode += "#include \"interpreter.h\"\n";
            sCode += "#include \"expressionSubtract.h\"\n";
            sCode += "#include \"expressionAdd.h\"\n";
            sCode += "#include \"expressionPrint.h\"\n";
            sCode += "\n";
            sCode += "using namespace Patterns;\n";
            sCode += "\n";
            sCode += "int _tmain(int argc, _TCHAR* argv[])\n";
            sCode += "{\n";
            sCode += "\tinterpreter *oInterpreter;\n";
            sCode += "\texpressionSubtract *oExpressionSubtract;\n";
            sCode += "\texpressionAdd *oExpressionAdd;\n";
            sCode += "\texpressionPrint *oExpressionPrint;\n";
            sCode += "\tElementRec cmd;\n";
            sCode += "\n";
            sCode += "\t// Create the expression handler objects\n";
            sCode += "\toExpressionSubtract = new expressionSubtract();\n";
            sCode += "\toExpressionAdd = new expressionAdd();\n";
            sCode += "\toExpressionPrint = new expressionPrint();\n";
            sCode += "\n";
            sCode += "\t// Create the interpreter object\n";
            sCode += "\toInterpreter = new interpreter();\n";
            sCode += "\t// Add all expression handlers to the interpreter\n";
            sCode += "\t// NOTE: add the most used handler first \n";
            sCode += "\toInterpreter->registerExpression(oExpressionAdd);\n";
            sCode += "\toInterpreter->registerExpression(oExpressionSubtract);\n";
            sCode += "\toInterpreter->registerExpression(oExpressionPrint); \n";
            sCode += "\n";
            sCode += "\t// We want to do:\n";
            sCode += "\t//  add 12 4   (result is 16)\n";
            sCode += "\t//  subtract 7 (result is 9)\n";
            sCode += "\t//  print\n";
            sCode += "\t// (empty)\n";
            sCode += "\t{\n";
            sCode += "\t\tElementRec *myStack = NULL;\n";
            sCode += "\t\tElementRec *cmd;\n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_Verb; cmd->iVerb = expr_Print; cmd->iData = 0;\n";
            // Each record's next is set to the current head before the head is moved to it.
            // Reversing these two assignments would lose the rest of the list.
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_Verb, expr_Print, 0\\n\");\n";
            sCode += "\t\t// stack holds:  print\n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_Verb; cmd->iVerb = expr_Subtract; cmd->iData = 0;\n";
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_Verb, expr_Subtract, 0\\n\");\n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_val; cmd->iVerb = expr_None; cmd->iData = 7;\n";
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_val, expr_None, 7\\n\");\n";
            sCode += "\t\t// stack holds:  7 - print \n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_Verb; cmd->iVerb = expr_Add; cmd->iData = 0;\n";
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_Verb, expr_Add, 0\\n\");\n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_val; cmd->iVerb = expr_None; cmd->iData = 4;\n";
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_val, expr_None, 4\\n\");\n";
            sCode += "\n";
            sCode += "\t\tcmd = (ElementRec *)malloc(sizeof(ElementRec));\n";
            sCode += "\t\tcmd->iType = ele_val; cmd->iVerb = expr_None; cmd->iData = 12;\n";
            sCode += "\t\tcmd->next = myStack; myStack = cmd;\n";
            sCode += "\t\tprintf(\"ElementRec, ele_val, expr_None, 12\\n\");\n";
            sCode += "\t\t// stack holds:  12 4 + 7 - print\n";
            sCode += "\n";
            // Passes the address of myStack so handlers can move the head, which is left null once
            // the print handler has consumed the last two records.
            sCode += "\t\toInterpreter->interprete(&myStack);\n";
            sCode += "\t}\n";
            sCode += "\n";
            sCode += "\t// Wait for user to signal they are done\n";
            sCode += "\tgetchar();\n";
            sCode += "\treturn 0;\n";
            sCode += "}\n";
            sCode += "\n";
            AddSrcCpp(sCode, 0);
            // The C# test program follows the same sequence. Each push goes on top, so pushing
            // Print first and 12 last gives 12 on top, then 4, Add, 7, Subtract, Print. The
            // ElementRec constructor takes type, verb and data in that order.
            sCode = "\n";
            sCode += "using System;\n";
            sCode += "using System.Collections;\n";
            sCode += "using System.Linq;\n";
            sCode += "using System.Text;\n";
            sCode += "\n";
            sCode += "using Patterns;\n";
            sCode += "\n";
            sCode += "namespace App_Interpreter\n";
            sCode += "{\n";
            sCode += "\tclass Program\n";
            sCode += "\t{\n";
            sCode += "\t\tstatic void Main(string[] args)\n";
            sCode += "\t\t{\n";
            sCode += "\t\t\tinterpreter oInterpreter;\n";
            sCode += "\t\t\texpressionSubtract oExpressionSubtract;\n";
            sCode += "\t\t\texpressionAdd oExpressionAdd;\n";
            sCode += "\t\t\texpressionPrint oExpressionPrint;\n";
            sCode += "\t\t\tElementRec cmd;\n";
            // Uses the non-generic Stack from System.Collections, which stores object. That is why
            // each handler casts popped items back to ElementRec.
            sCode += "\t\t\tStack myStack = new Stack();\n";
            sCode += "\n";
            sCode += "\t\t\t// Create the expression handler objects\n";
            sCode += "\t\t\toExpressionSubtract = new expressionSubtract();\n";
            sCode += "\t\t\toExpressionAdd = new expressionAdd();\n";
            sCode += "\t\t\toExpressionPrint = new expressionPrint();\n";
            sCode += "\n";
            sCode += "\t\t\t// Create the interpreter object\n";
            sCode += "\t\t\toInterpreter = new interpreter();\n";
            sCode += "\t\t\t// Add all expression handlers to the interpreter\n";
            sCode += "\t\t\t// NOTE: add the most used handler first\n";
            // Registration order differs from creation order just above: creation is subtract,
            // add, print, but trial order is add, subtract, print. The results page shows the
            // constructor lines in creation order.
            sCode += "\t\t\toInterpreter.registerExpression(oExpressionAdd);\n";
            sCode += "\t\t\toInterpreter.registerExpression(oExpressionSubtract);\n";
            sCode += "\t\t\toInterpreter.registerExpression(oExpressionPrint);\n";
            sCode += "\n";
            sCode += "\t\t\t// We want to do:\n";
            sCode += "\t\t\t//  add 12 4   (result is 16)\n";
            sCode += "\t\t\t//  subtract 7 (result is 9)\n";
            sCode += "\t\t\t//  print\n";
            sCode += "\t\t\t// (empty)\n";
            sCode += "\t\t\t{\n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_Verb, expressionType.expr_Print, 0);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\t// stack holds:  print \n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_Verb, expressionType.expr_Subtract, 0);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_val, expressionType.expr_None, 7);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\t// stack holds:  7 - print\n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_Verb, expressionType.expr_Add, 0);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_val, expressionType.expr_None, 4);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\tcmd = new ElementRec(elementType.ele_val, expressionType.expr_None, 12);\n";
            sCode += "\t\t\t\tmyStack.Push(cmd);\n";
            sCode += "\t\t\t\t// stack holds:  12 4 + 7 - print\n";
            sCode += "\t\t\t}\n";
            sCode += "\n";
            sCode += "\t\t\toInterpreter.interprete(myStack);\n";
            sCode += "\n";
            sCode += "\t\t\t// Wait for user to signal they are done\n";
            // The prompt printed here is the last line of the canned results text in
            // MakeWatchPages, so changing it means updating that text too.
            sCode += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            sCode += "\t\t\tConsole.ReadKey();\n";
            sCode += "\t\t}\n";
            sCode += "\t}\n";
            sCode += "}\n";
            sCode += "\n";
            sCode += "// ==========================================\n";
            AddSrcCSharp(sCode, 0);
            DoneExplainPage();
        }


        //******************************************************************************
        void MakeWatchPages()
        {
            // Zeroes the watch-step counter that the constructor adds into _NumOfSteps. Each work
            // page below is opened by CreateWorkPage and closed by DoneWorkPage: creating
            // handlers, registering them, building the stack, calling interprete, and the results.
            _iNumWatchSteps = 0;

            CreateWorkPage();
            // Step one shows only handler creation, matching the first lines of both test
            // listings.
            string sWhy = "WATCHING IT WORK - Checking the result.\n\n" +
                    "First we will create our expression handlers. We have one for a simple add, another for a simple subtract, and a third to print a result.";
            AddDescr1(sWhy);
            AddCodeCpp("expressionSubtract *oExpressionSubtract;");
            AddCodeCpp("expressionAdd *oExpressionAdd;");
            AddCodeCpp("expressionPrint *oExpressionPrint;");
            AddCodeCpp("  ");
            AddCodeCpp("oExpressionSubtract = new expressionSubtract();");
            AddCodeCpp("oExpressionAdd = new expressionAdd();");
            AddCodeCpp("oExpressionPrint = new expressionPrint();");
            AddCodeCSharp("expressionSubtract oExpressionSubtract;");
            AddCodeCSharp("expressionAdd oExpressionAdd;");
            AddCodeCSharp("expressionPrint oExpressionPrint;");
            AddCodeCSharp("  ");
            AddCodeCSharp("oExpressionSubtract = new expressionSubtract();");
            AddCodeCSharp("oExpressionAdd = new expressionAdd();");
            AddCodeCSharp("oExpressionPrint = new expressionPrint();");
            DoneWorkPage();
            // This step shows the interpreter being created and the handlers registered, in the
            // order the listings register them.
            CreateWorkPage();
            // The snippets register add, subtract, then print. That order is why the results show
            // add trying first on every pass through the stack.
            sWhy = "WATCHING IT WORK - step 2\n\n" +
            "Now, we create the 'interpreter' object and then register all the expression handlers with it.";
            AddDescr1(sWhy);
            AddCodeCpp("interpreter   *oInterpreter;");
            AddCodeCpp("  ");
            AddCodeCpp("oInterpreter->registerExpression(oExpressionAdd);");
            AddCodeCpp("oInterpreter->registerExpression(oExpressionSubtract);");
            AddCodeCpp("oInterpreter->registerExpression(oExpressionPrint);");
            AddCodeCSharp("interpreter   oInterpreter;");
            AddCodeCSharp("  ");
            AddCodeCSharp("oInterpreter.registerExpression(oExpressionAdd);");
            AddCodeCSharp("oInterpreter.registerExpression(oExpressionSubtract);");
            AddCodeCSharp("oInterpreter.registerExpression(oExpressionPrint);");
            DoneWorkPage();
            CreateWorkPage();
            // The C++ snippet shows a single value record with data 4. The C# snippet shows only
            // the first two pushes, Print and Subtract, which end up at the bottom of the stack
            // under the later pushes.
            sWhy = "WATCHING IT WORK - step 3\n\n" +
            "We now create the elements to be interpreted and place them on the stack.\n\n" +
            "Each one has a form very close to this one:";
            AddDescr1(sWhy);
            AddCodeCpp("pCmdo = (ElementRec *)malloc(sizeof(ElementRec));");
            AddCodeCpp("pCmdo->iType = ele_val;");
            AddCodeCpp("pCmdo->iVerb = eleV_None;");
            AddCodeCpp("pCmdo->pData = 4;");
            AddCodeCSharp("cmd = new ElementRec(elementType.ele_Verb, expressionType.expr_Print, 0);");
            AddCodeCSharp("myStack.Push(cmd);");
            AddCodeCSharp("cmd = new ElementRec(elementType.ele_Verb, expressionType.expr_Subtract, 0);");
            AddCodeCSharp("myStack.Push(cmd);");
            DoneWorkPage();
            CreateWorkPage();
            // The description traces one pass: each handler gets the stack in turn, and a handler
            // that declines leaves it as it was for the next.
            sWhy = "WATCHING IT WORK - step 4\n\n" +
                    "Issue the 'interprete' command.\n\n" +
                    "Walk into this call and see how the interpreter handles each element.\n\n" +
                    "It gives the stack to each handler. That handler decides if it can handle it, and does so if it can, else it returns the stack unchanged and the next handler gets to check it.";
            AddDescr1(sWhy);
            AddCodeCpp("oInterpreter->interprete(&pCmdStack);");
            AddCodeCSharp("oInterpreter.interprete(myStack);");
            DoneWorkPage();
            CreateWorkPage();
            // A fixed copy of the C# listing's console output, in order. The three constructor
            // lines follow creation order, the three registration lines follow registration order,
            // and the six record lines follow push order. Then comes the interprete trace with one
            // "skipped" line from pass two; pass three adds none because of the count guards.
            // Changing any message in the listings means editing this literal by hand.
            sWhy = "WATCHING IT WORK - results\n"+
    "\n"+
    "expressionSubtract constructor called\n"+
    "expressionAdd constructor called\n"+
    "expressionPrint constructor called\n"+
    "interpreter constructor called\n"+
    "interpreter.registerExpression called, Patterns.expressionAdd\n"+
    "interpreter.registerExpression called, Patterns.expressionSubtract\n"+
    "interpreter.registerExpression called, Patterns.expressionPrint\n"+
    "ElementRec constructor called, ele_Verb, expr_Print, 0\n"+
    "ElementRec constructor called, ele_Verb, expr_Subtract, 0\n"+
    "ElementRec constructor called, ele_val, expr_None, 7\n"+
    "ElementRec constructor called, ele_Verb, expr_Add, 0\n"+
    "ElementRec constructor called, ele_val, expr_None, 4\n"+
    "ElementRec constructor called, ele_val, expr_None, 12\n"+
    "interpreter.interprete called\n"+
    "expressionAdd.handleExpression called\n"+
    "expressionAdd, result to push is 16\n"+
    "expressionAdd.handleExpression called but skipped\n"+
    "expressionSubtract.handleExpression called\n"+
    "expressionSubtract, result to push is 9\n"+
    "expressionPrint.handleExpression called\n"+
    "expressionPrint, result to print is 9\n"+
    "\n"+
    "Press an key to quit...\n"+
    "\n";
            // The results page is text only, with no code snippets, and it is the last watch page
            // added.
            AddDescr1(sWhy);
            DoneWorkPage();
        }
    }
}
