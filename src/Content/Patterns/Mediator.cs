
/*
 * Builds the Mediator entry of a design-pattern teaching set. The constructor fills inherited text
 * fields, calls MakeExplainPages and then MakeWatchPages, and sums the step total from the two
 * counters those methods reset. Most of the code assembles, one line at a time, full C++ and C#
 * listings of a small mediator demo: a colleague base, three colleagues, a mediator base with a
 * registration list, a concrete mediator and a test main. Every explain page is bracketed by
 * CreateExplainPage and DoneExplainPage, and every watch page by CreateWorkPage and DoneWorkPage.
 * The last watch page holds the console output the C# demo prints.
 */
namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// Mediator pattern set of pages.
    /// </summary>
    class Mediator : PatternBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Mediator()
        {
            // The constructor first sets the inherited string fields in turn: header, tool tip,
            // title, the short what line, the one-sentence phrase and the long why text. All of
            // them are plain literals, so rewording them changes nothing in the page building or
            // the step count below.
            _Header = "Mediator";
            _ToolTip = "Pattern: Mediator - Communications hub for inter-related objects.";
            _title = "Mediator";
            _what = "Mediator - Coordinate interest in each other.";
            _phrase = "Communications hub for inter-related objects, so the objects do not need to talk directly with each other.";
            // The why text is one concatenated literal. Each doubled newline escape ends a
            // paragraph, and the single newline after the dim or undim sentence only breaks a
            // line, so the paragraph layout depends on keeping those escapes in place when the
            // wording is edited.
            _why
                = "In order to limit how much each object knows about other objects, we use a common mediator "
                + "that all the objects know about.\n\n"
                + "When something happens to an object, that object tells the mediator about it. "
                + "Since the mediator knows about all the classes, it knows which other objects "
                + "want to know about the one that just reported a change.\n\n"
                + "This centralizes all the knowledge about each component in one place, "
                + "no need to have objects know about other objects if we do not need to.\n\n"
                + "A complex dialog will have many controls in it.  When certain controls are selected, "
                + "like a checkbox being checked, then other items may dim or undim. \n" 
                + "The checkbox does not need to know about who to notify that it has been checked. "
                + "This is the job of the mediator, and the mediator notifies the correct objects.\n\n"
                + "When we add some menu items that are affected by the checkbox, "
                + "the checkbox routine does not know, knowledge is added to the mediator."
                ;
            // The picture comes from the project's generated resource class under the name
            // Mediator. Renaming that resource requires changing this reference, or the project
            // will not compile.
            _Picture
                = Properties.Resources.Mediator;

            // Both builders must run before _NumOfSteps is set, because each resets its own
            // counter to 0 at its start and the sum below reads the counters afterwards. Explain
            // pages are built before watch pages, so the helpers receive them in that order.
            MakeExplainPages();
            MakeWatchPages();
            // The step total is two plus both counters. For example, if each counter ends at the
            // number of page brackets its method opens, twelve explain pages and six watch pages
            // give 2 + 12 + 6 = 20. Adding or removing a bracket in either method then shifts this
            // total with no other edit.
            _NumOfSteps =
                2 + _iNumExplainSteps + _iNumWatchSteps;
        }
        
        /// <summary>
        /// Make our EXPLAIN 'tab' pages
        /// </summary>
        private void MakeExplainPages()
        {
            // Make explain pages

            _iNumExplainSteps = 0;
            // First explain page: the colleague base class. Every page in this method opens with
            // CreateExplainPage and closes with DoneExplainPage, with all Add calls for that page
            // between the two. An Add call moved past DoneExplainPage would land outside this
            // page's bracket.
            CreateExplainPage();
            AddClass("baseColleague");
            // descr1 is declared once here and reused by every later explain page. Its empty
            // initial value is overwritten on the next line, so only the last assignment before
            // each AddDescr1 call matters.
            string descr1 = "";
            descr1 = "We will first define a base class for all items that will want to connect up to the mediator.\n\n"
                + "This class defines 'setMediator' to inform this object of the one object that it knows about.\n\n"
                + "'getID' returns the unique ID of this object.\n\n"
                + "'notify' is called by the 'mediator' when something the object is interested in occurs."
                ;
            AddDescr1(descr1);
            // The AddCodeCpp and AddCodeCSharp calls give a short outline, one source line per
            // call. The complete listings are built further down and passed to AddSrcCpp and
            // AddSrcCSharp. Outline and listing are separate strings, so editing one does not
            // update the other.
            AddCodeCpp("class baseColleague");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  baseColleague(void);");
            AddCodeCpp("  ~baseColleague(void);");
            AddCodeCSharp("public class baseColleague");
            AddCodeCSharp("{");
            AddCodeCSharp("  public baseColleague() ...");

            // wrkFileName holds the header comment block for this class's listing. It is spliced
            // in three times: into the C++ header part, the C++ source part and the C# listing. It
            // is reassigned on each later page, so it must be set before the first concatenation
            // that uses it.
            string wrkFileName = "// Pattern: Mediator\n"
                + "// Object: baseColleague\n"
                + "// Purpose: Base class for all colleague classes\n"
                + "// Relationships: Base class, so none.  But does depend on the\n"
                + "//    'baseMediator' base class as a type.\n"
                + "// Methods:\n"
                + "//     setMediator - Set the mediator that will be used\n"
                + "//     getID - Get the unique ID\n"
                + "//     notify - Called when we are notified of a change we registered to get\n"
                ;
            // wrkDetail10 builds the full C++ listing one emitted line per statement, starting
            // from a lone newline. Each appended literal must end in a newline escape for the
            // emitted text to keep its line breaks. The header and source halves are joined in the
            // same string rather than passed separately.
            string wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseColleague.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseMediator.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Base for all 'colleagues' that are to be mediated.\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "class baseColleague\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tbaseColleague(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~baseColleague(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // In the emitted header, setMediator takes the pointer that the colleague later uses
            // for every change call. notify is declared virtual, so the mediator's call through a
            // baseColleague pointer reaches the derived colleague's version.
            wrkDetail10 = wrkDetail10 + "\tvoid setMediator(baseMediator *oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tint getID(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // notify receives a pointer to the sender's event record. The C++ change passes that
            // same pointer to every interested colleague, so all receivers see one record rather
            // than copies.
            wrkDetail10 = wrkDetail10 + "\tvirtual void notify(ChangedEvent *oRec);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // iCollegueID is public in the C++ header but protected in the C# listing. The C++
            // baseMediator::change reads it directly through cares->oColleague, which depends on
            // it staying public. The C# change instead logs the colleague through ToString.
            wrkDetail10 = wrkDetail10 + "\tint iCollegueID;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "protected:\n";
            wrkDetail10 = wrkDetail10 + "\t// Saved mediator\n";
            wrkDetail10 = wrkDetail10 + "\tbaseMediator *oMed;\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // The line of equals signs separates the header part from the source part inside the
            // same listing string. The same marker also ends each listing.
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseColleague.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseColleague.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "baseColleague::baseColleague(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            // Inside this C# literal the doubled backslash emits a literal backslash-n into the
            // listing. The shown C++ printf therefore keeps its own newline escape instead of
            // breaking the line here. The same doubling appears in every printf line of the C++
            // listings.
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseColleague constructor called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\t// No mediator yet\n";
            // The emitted constructor sets oMed and the ID to 0. Until setMediator runs, oMed
            // stays null, so calling a colleague's event method before setMediator would
            // dereference a null pointer in the demo.
            wrkDetail10 = wrkDetail10 + "\toMed = 0;\n";
            wrkDetail10 = wrkDetail10 + "\tiCollegueID = 0;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "baseColleague::~baseColleague(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // setMediator only stores the pointer and does not register the colleague for
            // anything. A colleague can therefore send events without receiving any until
            // registerCares is called for it.
            wrkDetail10 = wrkDetail10 + "void baseColleague::setMediator(baseMediator *oMediator)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseColleague setMediator called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\toMed = oMediator;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // getID returns the stored ID. That ID stays 0 for a plain baseColleague and is set by
            // each derived constructor.
            wrkDetail10 = wrkDetail10 + "int baseColleague::getID(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseColleague getID called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\treturn iCollegueID;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "void baseColleague::notify(ChangedEvent *oRec)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseColleague notify called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            // The finished C++ listing goes to AddSrcCpp with a second argument of 0, the value
            // every AddSrcCpp and AddSrcCSharp call in this method passes. The string is then
            // reset to build the C# listing from scratch.
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseColleague.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class baseColleague\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic baseColleague()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            // In the C# listing the base constructor body runs before any derived constructor
            // body. That is why every colleague prints "baseColleague constructor called" before
            // its own constructor line, as the results text on the last watch page shows.
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseColleague constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed = null;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tiCollegueID = 0;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Set the mediator, we are to send events to\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic void setMediator(baseMediator oMediator)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            // setMediator logs oMediator.ToString(). For the demo's mediator that is the default
            // full type name "Patterns.mediator", matching the results text. A null argument would
            // throw NullReferenceException on this log line before oMed is assigned.
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseColleague.setMediator called with \"\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t+ oMediator.ToString());\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed = oMediator;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Get the unique ID\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic int getID()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            // getID writes a log line on every call, so each use adds a line to the output, which
            // is visible in the results text right before the second registration.
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseColleague.getID called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\treturn iCollegueID;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Called when we are notified of a change we registered to get\n";
            // The base notify only logs. A colleague that registers interest but does not override
            // notify would print only this base line when the mediator calls it.
            wrkDetail10 = wrkDetail10 + "\t\tpublic virtual void notify(ChangedEvent oRec)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseColleague.notify called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // Both fields are protected. Derived colleagues set iCollegueID in their constructors
            // and read oMed in their event methods, while outside code reaches the ID only through
            // getID.
            wrkDetail10 = wrkDetail10 + "\t\tprotected baseMediator oMed;\n";
            wrkDetail10 = wrkDetail10 + "\t\tprotected int iCollegueID;\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Second explain page: colleague1 as a subclass of baseColleague. Among the three
            // colleagues shown, it is the only one that raises Pressed events.
            CreateExplainPage();
            AddSubClass("colleague1", "baseColleague", "");
            descr1 = "We will define the first colleague like a button, it's method is a 'press'.\n\n"
                + "Any other colleagues that care about button presses will register for a 'press' event.\n\n"
                + "Also note that a unique ID is defined in the constructor.";
            AddDescr1(descr1);
            AddCodeCpp("class colleague1 : public baseColleague");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   colleague1(void);");
            AddCodeCpp("   ~colleague1(void);");
            AddCodeCpp("  ");
            AddCodeCpp("   void press(void);");
            AddCodeCpp("};");
            AddCodeCSharp("public class colleague1 : baseColleague");
            AddCodeCSharp("{");
            AddCodeCSharp("   public colleague1() ...");
            AddCodeCSharp("  ");
            AddCodeCSharp("   public void press() ...");
            AddCodeCSharp("}");
            wrkFileName = "// Pattern: Mediator\n"
                + "// Object: colleague1\n"
                + "// Purpose: Colleague, for buttons\n"
                + "// Relationships: Derived from 'baseColleague' base class\n"
                + "// Methods:\n"
                + "//     press - Simulate a press of the button\n"
                + "//     notify - Called on a change\n"
                ;
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague1.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseColleague.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Button type colleague\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // colleague1 redeclares notify, so a mediator calling through a baseColleague pointer
            // reaches this version. The demo, however, registers no interest on colleague1's
            // behalf.
            wrkDetail10 = wrkDetail10 + "class colleague1 : public baseColleague\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague1(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~colleague1(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tvoid press(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tvoid notify(ChangedEvent *oRec);\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <malloc.h>\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague1.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague1.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague1::colleague1(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague1 constructor called\\n\");\n";
            // The derived constructor runs after the base one, so its ID of 1 replaces the base
            // default of 0. A nonzero ID matters because registerCares treats an ID of 0 as
            // matching every source, so a colleague left at 0 could not be targeted on its own.
            wrkDetail10 = wrkDetail10 + "\tiCollegueID = 1;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague1::~colleague1(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "void colleague1::press(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *evt;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague1 press called\\n\");\n";
            // press builds a fresh event on each call and fills in the source ID, the Pressed type
            // and a fixed iData of 4. It then hands the event to the mediator together with this.
            wrkDetail10 = wrkDetail10 + "\tevt = (ChangedEvent *)malloc(sizeof(ChangedEvent));\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iID = iCollegueID;\t\t\t// Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iWhat = eEvtChg_Pressed;\t// Pressed\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iData =  4;\t\t\t\t// Send button ID with pressed event\n";
            // The call goes through oMed, so setMediator must have been called first. The demo
            // main does this right after creating each colleague.
            wrkDetail10 = wrkDetail10 + "\toMed->change(evt,this);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "void colleague1::notify(ChangedEvent *oRec)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            // The C++ notify prints the numeric type. For a Pressed event from colleague1 it would
            // print 1, 3, 4, since eEvtChg_Pressed has the value 3.
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague1 notify called, ID %d, %d, %d\\n\",\n";
            wrkDetail10 = wrkDetail10 + "\t\toRec->iID, oRec->iWhat, oRec->iData);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague1.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class colleague1 : baseColleague\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic colleague1()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague1 constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tiCollegueID = 1;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic void press()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tChangedEvent evt;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague1.press called\");\n";
            // The C# press follows the same steps with new ChangedEvent(), whose constructor
            // prints its own line. That is why "ChangedEvent constructor called" follows
            // "colleague1.press called" in the results text.
            wrkDetail10 = wrkDetail10 + "\t\t\tevt = new ChangedEvent();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iID = iCollegueID; // Our unique identifier\n";
            // Enum members take consecutive values starting from eEvtChg_Val = 0, so
            // eEvtChg_Pressed is 3. The C# logs print the member name, while the C++ printf prints
            // the number.
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iWhat = eEvtChg_Type.eEvtChg_Pressed; // Pressed\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iData = 4; // Send button ID with pressed event\n";
            // Passing this gives the mediator the sender. baseMediator.change does not use the
            // sender for matching, but forwards it unchanged to additionalChange for subclass
            // logic.
            wrkDetail10 = wrkDetail10 + "\t\t\toMed.change(evt, this);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Called when we are notified of a change we registered to get\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic override void notify(ChangedEvent oRec)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstring str;\n";
            // For the demo press the event carries ID 1, type eEvtChg_Pressed and data 4, so this
            // format yields "1, eEvtChg_Pressed, 4". The identical format in colleague2 produces
            // the results line "colleague2.notify called, 1, eEvtChg_Pressed, 4".
            wrkDetail10 = wrkDetail10 + "\t\t\tstr = \"colleague1.notify called, \" + oRec.iID.ToString() + \", \" +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\toRec.iWhat.ToString() + \", \" + oRec.iData.ToString();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(str);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Third explain page: colleague2, which raises Added events from add and Selection
            // events from select.
            CreateExplainPage();
            AddSubClass("colleague2", "baseColleague", "");
            descr1 = "We define the second colleague like a 'list' object, it's methods are 'add' and 'select'.\n\n"
                + "When a new item is added to the list, we notify the mediator.\n\n"
                + "When a new selection in the list is made, we notify the mediator.";
            AddDescr1(descr1);
            AddCodeCpp("class colleague2 : public baseColleague");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   colleague2(void);");
            AddCodeCpp("   ~colleague2(void);");
            AddCodeCpp("// Add a new name to the list");
            AddCodeCpp("   void add(char *name);");
            AddCodeCpp("// Select a particular item from the list");
            AddCodeCpp("   void select(int iWhich);");
            AddCodeCpp("};");
            AddCodeCSharp("public class colleague2 : baseColleague");
            AddCodeCSharp("{");
            AddCodeCSharp("   public colleague2() ...");
            AddCodeCSharp(" ");
            AddCodeCSharp("// Add a new name to the list");
            AddCodeCSharp("   public void add(string name) ...");
            AddCodeCSharp("// Select a particular item from the list");
            AddCodeCSharp("   public void select(int iWhich) ...");
            AddCodeCSharp("}");
            wrkFileName = "// Pattern: Mediator\n"
                + "// Object: colleague2\n"
                + "// Purpose: Colleague, for lists\n"
                + "// Relationships: Derived from 'baseColleague' base class\n"
                + "// Methods:\n"
                + "//     add - Simulate adding a name to the list\n"
                + "//     select - Simulate selecting an item in the list\n"
                + "//     notify - Called on a change\n"
                ;
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague2.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseColleague.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// List type colleague\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "class colleague2 : public baseColleague\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague2(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~colleague2(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Add a new name to the list\n";
            wrkDetail10 = wrkDetail10 + "\tvoid add(char *name);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Select a particular item from the list\n";
            wrkDetail10 = wrkDetail10 + "\tvoid select(int iWhich);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tvoid notify(ChangedEvent *oRec);\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <string.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <malloc.h>\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague2.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague2.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague2::colleague2(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague2 constructor called\\n\");\n";
            // The ID of 2 set here is what getID returns in the demo. The registration for
            // colleague3 therefore filters Selection events down to those whose iID is 2.
            wrkDetail10 = wrkDetail10 + "\tiCollegueID = 2;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague2::~colleague2(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Add a new name to the list\n";
            // add takes a C string. The name is copied into the event before change runs.
            wrkDetail10 = wrkDetail10 + "void colleague2::add(char *name)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *evt;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague2 constructor called with '%s'\\n\",name);\n";
            wrkDetail10 = wrkDetail10 + "\t// Tell whoever want to know, that this list added a new item\n";
            wrkDetail10 = wrkDetail10 + "\t// They might want to hilite or unhilite something\n";
            // add reports an Added event with ID 2 and a fixed iData of 100. The name is copied
            // into the event's sData, so receivers get the text along with the event.
            wrkDetail10 = wrkDetail10 + "\tevt = (ChangedEvent *)malloc(sizeof(ChangedEvent));\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iID = iCollegueID;\t\t// Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iWhat = eEvtChg_Added;\t// Add\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iData = 100;\t// Send List ID with Add event\n";
            wrkDetail10 = wrkDetail10 + "\tstrcpy(evt->sData,name);\n";
            wrkDetail10 = wrkDetail10 + "\toMed->change(evt,this);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Select a particular item from the list\n";
            wrkDetail10 = wrkDetail10 + "void colleague2::select(int iWhich)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *evt;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague2 constructor called with %d\\n\",iWhich);\n";
            wrkDetail10 = wrkDetail10 + "\t// Tell whoever want to know, that this list item has changed.\n";
            wrkDetail10 = wrkDetail10 + "\t// They might want to hilite or unhilite something\n";
            // select reports a Selection event with ID 2 and the same fixed iData of 100. The
            // iWhich argument appears only in the log line and is not stored in the event.
            wrkDetail10 = wrkDetail10 + "\tevt = (ChangedEvent *)malloc(sizeof(ChangedEvent));\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iID = iCollegueID;\t\t\t// Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iWhat = eEvtChg_Selection;\t// Select\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iData =  100;\t// Send List ID with Select event\n";
            wrkDetail10 = wrkDetail10 + "\toMed->change(evt,this);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "void colleague2::notify(ChangedEvent *oRec)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            // colleague2's C++ notify prints numbers. For the demo press it prints ID 1, 3, 4.
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague2 notify called, ID %d, %d, %d\\n\",\n";
            wrkDetail10 = wrkDetail10 + "\t\toRec->iID, oRec->iWhat, oRec->iData);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague2.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class colleague2 : baseColleague\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic colleague2()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague2 constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tiCollegueID = 2;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic void add(string name)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tChangedEvent\tevt;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague2.add called with '\" + name + \"'\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt = new ChangedEvent();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iID = iCollegueID; // Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iWhat = eEvtChg_Type.eEvtChg_Added; // Add\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iData = 100; // Send List ID with Add event\n";
            // The C# add assigns the name string to sData, so the event carries the same string
            // value the caller passed.
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.sData = name;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed.change(evt, this);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // Traced for the demo call select(2): the event gets iID 2, type eEvtChg_Selection and
            // iData 100. colleague3's registration matches both the type and ID 2, so
            // colleague3.notify prints "2, eEvtChg_Selection, 100".
            wrkDetail10 = wrkDetail10 + "\t\tpublic void select(int iWhich)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tChangedEvent evt;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague2.select called with \" + iWhich.ToString());\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt = new ChangedEvent();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iID = iCollegueID; // Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iWhat = eEvtChg_Type.eEvtChg_Selection; // Select\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iData = 100; // Send List ID with Select event\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed.change(evt, this);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Called when we are notified of a change we registered to get\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic override void notify(ChangedEvent oRec)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstring str;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstr = \"colleague2.notify called, \" + oRec.iID.ToString() + \", \" +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\toRec.iWhat.ToString() + \", \" + oRec.iData.ToString();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(str);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Fourth explain page: colleague3, which raises Selection events from select and
            // String events from setText.
            CreateExplainPage();
            AddSubClass("colleague3", "baseColleague", "");
            descr1 = "We will define the third colleague like a text item, it's methods are 'select' and 'setText'.\n\n"
                + "When a new selection in the list is made, we notify the mediator.\n\n"
                + "When a new text string is set, we notify the mediator.";
            AddDescr1(descr1);
            AddCodeCpp("class colleague3 : public baseColleague");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   colleague3(void);");
            AddCodeCpp("   ~colleague3(void);");
            AddCodeCpp(" ");
            AddCodeCpp("   void select(void);  // Select this text");
            AddCodeCpp("   void setText(char *newString);  ");
            AddCodeCpp("};");
            AddCodeCSharp("public class colleague3 : baseColleague");
            AddCodeCSharp("{");
            AddCodeCSharp("   public colleague3() ...");
            AddCodeCSharp(" ");
            AddCodeCSharp("   public void select() ...  // Select this text");
            AddCodeCSharp("   public void setText(string newString) ...  ");
            AddCodeCSharp("}");
            wrkFileName = "// Pattern: Mediator\n"
                + "// Object: colleague3\n"
                + "// Purpose: Colleague, for text items\n"
                + "// Relationships: Derived from 'baseColleague' base class\n"
                + "// Methods:\n"
                + "//     select - Simulate selecting the text\n"
                + "//     setText - Simulate setting the text\n"
                + "//     notify - Called on a change\n"
                ;
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague3.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseColleague.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Text type colleague\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "class colleague3 : public baseColleague\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague3(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~colleague3(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Select this text\n";
            wrkDetail10 = wrkDetail10 + "\tvoid select(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Set some new text\n";
            wrkDetail10 = wrkDetail10 + "\tvoid setText(char *newString);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tvoid notify(ChangedEvent *oRec);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "private:\n";
            wrkDetail10 = wrkDetail10 + "\t// Text to be saved away\n";
            // cString is the private buffer that setText fills. It holds the last text set and is
            // the source copied into the outgoing event.
            wrkDetail10 = wrkDetail10 + "\tchar\tcString[100];\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <string.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <malloc.h>\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague3.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague3.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague3::colleague3(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague3 constructor called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\t// No text string yet\n";
            // Writing 0 into the first element makes the buffer an empty C string until setText
            // runs.
            wrkDetail10 = wrkDetail10 + "\tcString[0] = 0;\n";
            wrkDetail10 = wrkDetail10 + "\tiCollegueID = 3;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "colleague3::~colleague3(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Select the text\n";
            wrkDetail10 = wrkDetail10 + "void colleague3::select(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *evt;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague3 select called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\t// Tell whoever want to know, that this text was selected\n";
            wrkDetail10 = wrkDetail10 + "\t// They might want to change menu dimming, undim buttons, etc.\n";
            wrkDetail10 = wrkDetail10 + "\tevt = (ChangedEvent *)malloc(sizeof(ChangedEvent));\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iID = iCollegueID;\t\t// Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iWhat = eEvtChg_Selection;\t// Select\n";
            // colleague3's select reports Selection with ID 3 and iData 1. In the demo the only
            // Selection registration filters on ID 2, so a colleague3 select would fail that ID
            // test and log the no-interest line.
            wrkDetail10 = wrkDetail10 + "\tevt->iData =  1;\t// Send Text ID with Select event\n";
            wrkDetail10 = wrkDetail10 + "\toMed->change(evt,this);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Set the text to a new value\n";
            wrkDetail10 = wrkDetail10 + "void colleague3::setText(char *newString)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *evt;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague3 setText called with '%s'\\n\",newString);\n";
            wrkDetail10 = wrkDetail10 + "\t// Save the text we have been set to.\n";
            // The new text is saved into cString first, and the event's sData is then copied from
            // cString. The event therefore carries the stored value rather than the caller's
            // pointer.
            wrkDetail10 = wrkDetail10 + "\tstrcpy(cString,newString);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Tell whoever want to know, that this text was changed\n";
            wrkDetail10 = wrkDetail10 + "\t// They might want to change names in a tree, or menu, or ...\n";
            wrkDetail10 = wrkDetail10 + "\tevt = (ChangedEvent *)malloc(sizeof(ChangedEvent));\n";
            wrkDetail10 = wrkDetail10 + "\tevt->iID = iCollegueID;\t\t\t// Our unique identifier\n";
            // The String event has type value 1. The demo registers nobody for eEvtChg_String, so
            // change finds no match, logs the no-interest line and still calls additionalChange.
            wrkDetail10 = wrkDetail10 + "\tevt->iWhat = eEvtChg_String;\t// String changed\n";
            wrkDetail10 = wrkDetail10 + "\tstrcpy(evt->sData,cString); // Send string pointer with String even\n";
            wrkDetail10 = wrkDetail10 + "\toMed->change(evt,this);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "void colleague3::notify(ChangedEvent *oRec)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            // colleague3's C++ notify, reached by the demo select(2) on colleague2, prints ID 2,
            // 2, 100, because eEvtChg_Selection also has the value 2.
            wrkDetail10 = wrkDetail10 + "\tprintf(\"colleague3 notify called, ID %d, %d, %d\\n\",\n";
            wrkDetail10 = wrkDetail10 + "\t\toRec->iID, oRec->iWhat, oRec->iData);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: colleague3.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class colleague3 : baseColleague\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic colleague3()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague3 constructor called\");\n";
            // The C# colleague3 starts with an empty text string.
            wrkDetail10 = wrkDetail10 + "\t\t\tcString = \"\";\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tiCollegueID = 3;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic void select()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tChangedEvent\tevt;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague3.select called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt = new ChangedEvent();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iID = iCollegueID; // Our unique identifier\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iWhat = eEvtChg_Type.eEvtChg_Selection; // Select\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iData = 1; // Send Text ID with Select event\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed.change(evt, this);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic void setText(string newString)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tChangedEvent\tevt;\n";
            // Calling newString.ToString() throws NullReferenceException when newString is null,
            // so setText needs a non-null argument in the C# listing.
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"colleague3.setText called with '\"\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t+ newString.ToString() + \"'\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt = new ChangedEvent();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iID = iCollegueID; // Our unique identifier\n";
            // Traced for setText("Changed text"): the event has iID 3 and type eEvtChg_String.
            // Neither registration lists that type, so iNumInterested stays 0. The results text
            // then shows "no one interested in eEvtChg_String" before "mediator.additionalChange
            // called".
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.iWhat = eEvtChg_Type.eEvtChg_String; // String changed\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tevt.sData = cString; // Send string pointer with String event\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMed.change(evt, this);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Called when we are notified of a change we registered to get\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic override void notify(ChangedEvent oRec)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstring str;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstr = \"colleague3.notify called, \" + oRec.iID.ToString() + \", \" +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\toRec.iWhat.ToString() + \", \" + oRec.iData.ToString();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(str);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // cString is private, so only colleague3's own methods read or change it.
            wrkDetail10 = wrkDetail10 + "\t\tprivate string cString;\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Fifth explain page: the mediator base. Its listing also holds the event type enum,
            // the event record, the Cares registration record and the registration list.
            CreateExplainPage();
            AddClass("baseMediator");
            descr1 = "Now we are going to define the mediator class that will tie all the colleague classes together.\n\n"
                + "This is the class that connects all the colleagues, but still does not know anything about them except their common base class.\n\n"
                + "Subclassing this class allows for specific knowledge to be used also.";
            AddDescr1(descr1);
            AddCodeCpp("class baseMediator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("  baseMediator(void);");
            AddCodeCpp("  ~baseMediator(void);");
            AddCodeCpp("};");
            AddCodeCSharp("public class baseMediator");
            AddCodeCSharp("{");
            AddCodeCSharp("  public baseMediator() ...");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            wrkFileName = "// Pattern: Mediator\n"
                + "// Object: baseMediator\n"
                + "// Purpose: Base class for mediators\n"
                + "// Relationships: Base class, so none\n"
                + "// Methods:\n"
                + "//     change - tell that something changed\n"
                + "//     additionalChange - call special handler\n"
                + "//     registerCares - register interest\n"
                ;
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseMediator.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// We define the types of events we support\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // The enum fixes the event type values: eEvtChg_Val is 0, and the rest follow in order
            // as String 1, Selection 2, Pressed 3, Added 4, Removed 5. change compares these
            // values, so registrations and events must use the same enum members.
            wrkDetail10 = wrkDetail10 + "typedef enum eEvtChg_Type {\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Val = 0,\t// Integer\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_String,\t// Char string\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Selection,\t// Selection, usually from a list\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Pressed,\t// Button press\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Added,\t// Something was added\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Removed\t// Something was removed\n";
            wrkDetail10 = wrkDetail10 + "\t// More added hete based on application\n";
            wrkDetail10 = wrkDetail10 + "}eEvtChg_Type;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // ChangedEvent carries the source ID, the type, an integer payload and a text payload
            // of 30 chars. Every C++ sender fills the ID and type before calling change.
            wrkDetail10 = wrkDetail10 + "typedef struct ChangedEvent\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tint iID; // Unique ID of where the change is coming from\n";
            wrkDetail10 = wrkDetail10 + "\t// This ID is assigned elsewhere, sometimes\n";
            wrkDetail10 = wrkDetail10 + "\t// It is a control resource ID\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Type iWhat; // Thye of data and what changed\n";
            wrkDetail10 = wrkDetail10 + "\tint iData; // what changed, actual value\n";
            wrkDetail10 = wrkDetail10 + "\tchar sData[30];\n";
            wrkDetail10 = wrkDetail10 + "\tChangedEvent *next; // For linked list\n";
            wrkDetail10 = wrkDetail10 + "}ChangedEvent;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "class baseColleague;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // Cares records one interest as an event type, a source ID and the colleague to
            // notify. An id of 0 acts as a wildcard for the source, so (Pressed, 0, colleague2)
            // matches a Pressed event from any colleague.
            wrkDetail10 = wrkDetail10 + "class Cares\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tCares(eEvtChg_Type evtType, int iID, baseColleague *colleague);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tint id; // Unique ID of where the change is coming from\n";
            wrkDetail10 = wrkDetail10 + "\teEvtChg_Type iWhat; // Type of data and what changed\n";
            wrkDetail10 = wrkDetail10 + "\tbaseColleague *oColleague;\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // CaresList is a singly linked node holding one Cares pointer. mCaresList points at
            // the head, and NULL ends the list.
            wrkDetail10 = wrkDetail10 + "typedef struct CaresList\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tCares *oCares;\n";
            wrkDetail10 = wrkDetail10 + "\tCaresList *next; // For linked list\n";
            wrkDetail10 = wrkDetail10 + "}CaresList;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "class baseMediator\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tbaseMediator(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~baseMediator(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // Declaring additionalChange pure virtual makes the C++ baseMediator abstract. It
            // cannot be created directly, and a subclass such as mediator must define this method.
            // change calls it at the end of every dispatch.
            wrkDetail10 = wrkDetail10 + "\tvirtual void additionalChange(ChangedEvent *pRec, baseColleague *colleague) = 0;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Mediator notified of a change\n";
            wrkDetail10 = wrkDetail10 + "\tvirtual void change(ChangedEvent *pRec, baseColleague *colleague);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tvirtual void registerCares(eEvtChg_Type evtType, int iID, baseColleague *colleague);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "private:\n";
            wrkDetail10 = wrkDetail10 + "\tCaresList *mCaresList;\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <malloc.h>\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseMediator.h\"\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseColleague.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseMediator.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // registerCares passes its arguments through in the same order: type, ID, colleague.
            // The constructor stores them unchanged.
            wrkDetail10 = wrkDetail10 + "Cares::Cares(eEvtChg_Type evtType, int iID, baseColleague *colleague)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"Cares constructor called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\tid = iID; // Unique ID of where the change is coming from\n";
            wrkDetail10 = wrkDetail10 + "\tiWhat = evtType; // Type of data and what changed\n";
            wrkDetail10 = wrkDetail10 + "\toColleague = colleague;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "baseMediator::baseMediator(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseMediator constructor called\\n\");\n";
            // The list starts empty, so a change before any registration walks no nodes. It logs
            // the no-interest line and still calls additionalChange.
            wrkDetail10 = wrkDetail10 + "\tmCaresList = NULL;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "baseMediator::~baseMediator(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Mediator notified of a change\n";
            // change is the dispatch core. It walks the registration list once. For each node
            // whose type equals the event's type and whose id is 0 or equals the event's iID, it
            // calls that colleague's notify with the same event and counts the call. After the
            // walk it logs if the count is 0, then calls additionalChange.
            wrkDetail10 = wrkDetail10 + "void baseMediator::change(ChangedEvent *pRec, baseColleague *colleague)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tint iNumInterested = 0;\n";
            // wkCaresList is a cursor copy of the head, so the walk never moves mCaresList itself.
            wrkDetail10 = wrkDetail10 + "\tCaresList *wkCaresList;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseMediator change called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "\twkCaresList = mCaresList;\n";
            wrkDetail10 = wrkDetail10 + "\t// Notify all those interested\n";
            wrkDetail10 = wrkDetail10 + "\twhile (wkCaresList != NULL)\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tCares *cares;\n";
            wrkDetail10 = wrkDetail10 + "\t\tcares = wkCaresList->oCares;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// See if anyone cares about this type of event\n";
            wrkDetail10 = wrkDetail10 + "\t\tif (pRec->iWhat == cares->iWhat)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// See if general, or only a specific ID\n";
            // The ID test runs only after the type matches. For example, a Selection event with
            // iID 2 matches (Selection, 2, colleague3) and (Selection, 0, any colleague), but not
            // (Selection, 3, ...) or (Pressed, 0, ...).
            wrkDetail10 = wrkDetail10 + "\t\t\tif ((cares->id == 0) || (pRec->iID == cares->id))\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\tprintf(\"baseMediator.change found interest by %d \\n\" +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\tcares->oColleague->iCollegueID);\n";
            // Every matching colleague receives the same pRec pointer. A receiver that changed the
            // event's fields would change what later receivers in the same walk see.
            wrkDetail10 = wrkDetail10 + "\t\t\t\tcares->oColleague->notify(pRec);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\tiNumInterested++;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            // The cursor advances after every node, matched or not, so the walk ends only at the
            // NULL tail.
            wrkDetail10 = wrkDetail10 + "\t\twkCaresList = wkCaresList->next;\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // The count only controls the log line. additionalChange runs whether zero or many
            // colleagues were notified, so subclass handling sees every event.
            wrkDetail10 = wrkDetail10 + "\tif (iNumInterested == 0)\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tprintf(\"baseMediator.change no one interested in %d \\n\" + pRec->iWhat);\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "\tthis->additionalChange(pRec, colleague);\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// Register a colleague caring about an event and/or ID\n";
            wrkDetail10 = wrkDetail10 + "// Passing in iID of zero means do not care about iID.\n";
            // registerCares creates a Cares record and links a new node in front of the current
            // head. Because of this, the C++ list is walked in reverse registration order, while
            // the C# ArrayList is walked in registration order. Registering the same triple twice
            // adds two nodes, and that colleague is then notified twice per matching event.
            wrkDetail10 = wrkDetail10 + "void baseMediator::registerCares(eEvtChg_Type evtType, int iID, baseColleague *colleague)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tCares *oCares;\n";
            wrkDetail10 = wrkDetail10 + "\tCaresList *wkCaresList;\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"baseMediator registerCares called, ID %d, %d\\n\",iID, evtType);\n";
            wrkDetail10 = wrkDetail10 + "\t// Create a 'Cares' object and save it in our array list.\n";
            wrkDetail10 = wrkDetail10 + "\toCares = new Cares(evtType, iID, colleague);\n";
            wrkDetail10 = wrkDetail10 + "\twkCaresList = (CaresList *)malloc(sizeof(CaresList));\n";
            // The new node takes the old head as its next before mCaresList moves to it; reversing
            // these two steps would drop the existing list. For example, after registering Pressed
            // and then Selection, the head is the Selection node and its next is the Pressed node.
            wrkDetail10 = wrkDetail10 + "\twkCaresList->next = mCaresList;\n";
            wrkDetail10 = wrkDetail10 + "\twkCaresList->oCares = oCares;\n";
            wrkDetail10 = wrkDetail10 + "\tmCaresList = wkCaresList;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "using System.Collections;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: baseMediator.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\t// List of all the change events that can happen\n";
            // The C# enum repeats the C++ members in the same order, so both listings give each
            // event type the same numeric value.
            wrkDetail10 = wrkDetail10 + "\tpublic enum eEvtChg_Type \n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_Val = 0, // Integer\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_String, // Char string\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_Selection, // Selection, usually from a list\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_Pressed, // Button press\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_Added, // Something was added\n";
            wrkDetail10 = wrkDetail10 + "\t\teEvtChg_Removed // Something was removed\n";
            wrkDetail10 = wrkDetail10 + "\t\t// More added here based on application\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// The event object that goes through the mediator\n";
            // The C# ChangedEvent is a class, so until the sender sets them its fields start at 0,
            // eEvtChg_Val and null. Its constructor prints a line, which is why each event shows
            // up in the results text.
            wrkDetail10 = wrkDetail10 + "\tpublic class ChangedEvent\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic ChangedEvent()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"ChangedEvent constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic int iID; // Unique ID of where the change is coming from\n";
            wrkDetail10 = wrkDetail10 + "\t\t// This ID is assigned elsewhere, sometimes\n";
            wrkDetail10 = wrkDetail10 + "\t\t// It is a control resource ID\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic eEvtChg_Type iWhat; // Thye of data and what changed\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic int iData; // what changed, actual value\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic string sData; // what changed, actual value\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Registered 'cares'\n";
            // The C# Cares keeps the same three fields as the C++ class, and an id of 0 has the
            // same wildcard meaning in change.
            wrkDetail10 = wrkDetail10 + "\tpublic class Cares\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic Cares(eEvtChg_Type evtType, int iID, baseColleague colleague)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"Cares constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tid = iID;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tiWhat = evtType;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColleague = colleague;\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic int id; // Unique ID of where the change is coming from\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic eEvtChg_Type iWhat; // Thye of data and what changed\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic baseColleague oColleague;\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class baseMediator\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic baseMediator()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseMediator constructor called\");\n";
            // mCaresList is created empty in the constructor, so registerCares and change can use
            // it on any mediator without a null check. Derived mediators get it through the base
            // constructor, which runs first.
            wrkDetail10 = wrkDetail10 + "\t\t\tmCaresList = new ArrayList();\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Used by derived class, for specific knowledge of colleagues\n";
            // In the C# listing additionalChange has a default body, so baseMediator can be
            // created directly there, unlike the C++ version. mediator overrides it.
            wrkDetail10 = wrkDetail10 + "\t\tpublic virtual void additionalChange(ChangedEvent oRec, baseColleague colleague)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseMediator.additionalChange called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Mediator notified of a change\n";
            // change is virtual, so a derived mediator may override the whole dispatch. The demo's
            // mediator keeps this version and overrides only additionalChange.
            wrkDetail10 = wrkDetail10 + "\t\tpublic virtual void change(ChangedEvent oRec, baseColleague colleague)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            // The counter is local to each call, so counts never carry over from one event to the
            // next.
            wrkDetail10 = wrkDetail10 + "\t\t\tint iNumInterested = 0;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"baseMediator.change called\");\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Notify all those interested\n";
            // foreach visits registrations in the order registerCares added them. mCaresList has
            // no access modifier and is therefore private, so only registerCares adds to it and
            // the cast to Cares holds for every element. A notify that called registerCares on the
            // same mediator during this loop would change the list mid-enumeration, and the
            // enumerator would throw InvalidOperationException.
            wrkDetail10 = wrkDetail10 + "\t\t\tforeach (Object obj in mCaresList)\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\tCares cares;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\tcares = (Cares)obj;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t// See if anyone cares about this type of event\n";
            // Enum values are compared directly, so a Selection registration never matches a
            // String event, even when the ID would match.
            wrkDetail10 = wrkDetail10 + "\t\t\t\tif (oRec.iWhat == cares.iWhat)\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t// See if general, or only a specific ID\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\tif ((cares.id == 0) || (oRec.iID == cares.id))\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t{\n";
            // The found-interest log uses the colleague's default ToString, the full type name.
            // That is how the results text shows "Patterns.colleague2" and "Patterns.colleague3".
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t\tConsole.WriteLine(\"baseMediator.change found interest by \" +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t\t\tcares.oColleague.ToString());\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t\tcares.oColleague.notify(oRec);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t\tiNumInterested++;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tif (iNumInterested == 0)\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\tConsole.WriteLine(\"baseMediator.change no one interested in \" + oRec.iWhat);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t}\n";
            // additionalChange is virtual, so for a mediator object this calls mediator's
            // override. That is why each event in the results text ends with
            // "mediator.additionalChange called" rather than the base line.
            wrkDetail10 = wrkDetail10 + "\t\t\tthis.additionalChange(oRec, colleague);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Register a colleague caring about an event and/or ID\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Passing in iID of zero means do not care about iID.\n";
            wrkDetail10 = wrkDetail10 + "\t\tpublic virtual void registerCares(eEvtChg_Type evtType, int iID, baseColleague colleague)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tCares oCares;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tstring str;\n";
            // The registration log prints the enum member name, the ID and the colleague's type
            // name, for example "eEvtChg_Selection, 2, Patterns.colleague3". A null colleague
            // would throw here on ToString.
            wrkDetail10 = wrkDetail10 + "\t\t\tstr = \"baseMediator.registerCares called, \" + evtType.ToString() +\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t\t\", \" + iID.ToString() + \", \" + colleague.ToString();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(str);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Create a 'Cares' object and save it in our array list.\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toCares = new Cares(evtType, iID, colleague);\n";
            // Add appends to the end of the ArrayList. Nothing checks for duplicates, so each call
            // adds a separate registration.
            wrkDetail10 = wrkDetail10 + "\t\t\tmCaresList.Add(oCares);\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\tArrayList mCaresList;\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Sixth explain page: the enum outline on its own in both languages, with no full
            // listing attached.
            CreateExplainPage();
            descr1 = "We define the types of events that can occur in 'eEvtChg_Type', and that some other object may care to know about.\n\n"
                + "These are general event types, the things other collegeagues may care about.";
            AddDescr1(descr1);
            // The outline repeats the enum members with the same implicit values, 0 through 5.
            // Adding a member to the full listings without adding it here leaves the two out of
            // step.
            AddCodeCpp("typedef enum eEvtChg_Type {");
            AddCodeCpp("   eEvtChg_Val = 0,    // Integer");
            AddCodeCpp("   eEvtChg_String,    // Char string");
            AddCodeCpp("   eEvtChg_Selection,  // Selection, usually from a list");
            AddCodeCpp("   eEvtChg_Pressed,   // Button press");
            AddCodeCpp("   eEvtChg_Added,    // Something was added");
            AddCodeCpp("   eEvtChg_Removed   // Something was removed");
            AddCodeCpp("   // More added here based on application");
            AddCodeCpp("}eEvtChg_Type;");
            AddCodeCSharp("public enum eEvtChg_Type {");
            AddCodeCSharp("   eEvtChg_Val = 0,    // Integer");
            AddCodeCSharp("   eEvtChg_String,    // Char string");
            AddCodeCSharp("   eEvtChg_Selection,  // Selection, usually from a list");
            AddCodeCSharp("   eEvtChg_Pressed,   // Button press");
            AddCodeCSharp("   eEvtChg_Added,    // Something was added");
            AddCodeCSharp("   eEvtChg_Removed   // Something was removed");
            AddCodeCSharp("   // More added here based on application");
            AddCodeCSharp("}");
            DoneExplainPage();


            // Seventh explain page: an outline of the event record. Its C# outline lists the same
            // four fields as the full C# listing.
            CreateExplainPage();
            descr1 = "We define an event object, named 'ChangedEvent'.\n\n"
                + "This has an ID saying from what object it came.\n"
                + "It has the event type so we know what event occurred.\n"
                + "It has a place for additional data, extension.";
            AddDescr1(descr1);
            AddCodeCpp("typedef struct ChangedEvent {");
            AddCodeCpp("   int  iID;    // Unique ID of where the change is coming from");
            AddCodeCpp("   // This ID is assigned elsewhere, sometimes it is a control resource ID");
            AddCodeCpp("   eEvtChg_Type  iWhat;   // Thye of data and what changed");
            AddCodeCpp("   void   *pData;  // what changed, actual value");
            AddCodeCpp("}ChangedEvent;");
            AddCodeCSharp("public class ChangedEvent {");
            AddCodeCSharp("   public ChangedEvent() {}");
            AddCodeCSharp("   public int iID;");
            AddCodeCSharp("   public eEvtChg_Type iWhat; // Thye of data and what changed");
            AddCodeCSharp("   public int iData; // what changed, actual value");
            AddCodeCSharp("   public string sData; // what changed, actual value");
            AddCodeCSharp("}");
            DoneExplainPage();

            // Eighth explain page: the registration record. Its C# outline lists the ID, the type
            // and the colleague to notify.
            CreateExplainPage();
            descr1 = "We define an object used to hold information about colleagues "
                + "caring about other colleagues, named 'Cares'.\n\n"
                + "This has an ID saying from what object it came.\n"
                + "It has the event type so we know what event occurred.\n"
                + "It has the colleague that wants to be notified.";
            AddDescr1(descr1);
            AddCodeCpp("typedef struct ChangedEvent {");
            AddCodeCpp("   int  iID;    // Unique ID of where the change is coming from");
            AddCodeCpp("   // This ID is assigned elsewhere, sometimes it is a control resource ID");
            AddCodeCpp("   eEvtChg_Type  iWhat;   // Thye of data and what changed");
            AddCodeCpp("   void   *pData;  // what changed, actual value");
            AddCodeCpp("}ChangedEvent;");
            AddCodeCSharp("public class Cares {");
            AddCodeCSharp("   public Cares() {}");
            AddCodeCSharp("   public int iID;");
            AddCodeCSharp("   public eEvtChg_Type iWhat; // Thye of data and what changed");
            AddCodeCSharp("   public baseColleague oColleague;");
            AddCodeCSharp("}");
            DoneExplainPage();


            // Ninth explain page: description only, with no outline or listing. It restates the
            // signature of change as text.
            CreateExplainPage();
            descr1 = "The mediator has this call also:\n"
                + "public virtual void change(ChangedEvent oRec, baseColleague colleague)\n\n"
                + "This call is from a colleague.  The mediator then checks the ID and "
                + "event type to determine what it is and who it is from.\n\n"
                + "The mediator then issues calls to colleagues that were interested in the change.";
            AddDescr1(descr1);
            DoneExplainPage();


            // Tenth explain page: the concrete mediator subclass, with full listings in both
            // languages.
            CreateExplainPage();
            AddSubClass("mediator", "baseMediator", "");
            descr1 = "We define a subclass of mediator. This will be used for handling all events from our three colleagues.\n\n"
                + "For standard interest, we allow the base class to handle it.\n"
                + "For any special interest, or more complicated conditions, "
                + "we can add them into this 'additionalChange' method.";
            AddDescr1(descr1);
            AddCodeCpp("class mediator : public baseMediator");
            AddCodeCpp("{");
            AddCodeCpp("public:");
            AddCodeCpp("   mediator(void);");
            AddCodeCpp("   ~mediator(void);");
            AddCodeCpp("// Mediator notified of a change");
            AddCodeCpp("   void additionalChange(ChangedEvent *pRec, baseColleague *colleague);");
            AddCodeCpp("};");
            AddCodeCSharp("public class mediator : baseMediator");
            AddCodeCSharp("{");
            AddCodeCSharp("   public mediator() ...");
            AddCodeCSharp("// Mediator notified of a change");
            AddCodeCSharp("   public override void additionalChange(ChangedEvent oRec, baseColleague colleague)");
            AddCodeCSharp("}");
            wrkFileName = "// Pattern: Mediator\n"
                + "// Object: mediator\n"
                + "// Purpose: Mediator, where all our logic goes\n"
                + "// Relationships: Derived from 'baseMediator' base class\n"
                + "// Methods:\n"
                + "//     additionalChange - tell that something changed\n"
                ;
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#pragma once\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: mediator.h\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include \"baseMediator.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // mediator derives publicly from baseMediator, so a mediator pointer converts to the
            // baseMediator pointer that setMediator takes.
            wrkDetail10 = wrkDetail10 + "class mediator : public baseMediator\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "public:\n";
            wrkDetail10 = wrkDetail10 + "\tmediator(void);\n";
            wrkDetail10 = wrkDetail10 + "\t~mediator(void);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Mediator notified of a change\n";
            wrkDetail10 = wrkDetail10 + "\tvoid additionalChange(ChangedEvent *pRec, baseColleague *colleague);\n";
            wrkDetail10 = wrkDetail10 + "};\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include \"mediator.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: mediator.cpp\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "mediator::mediator(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"mediator constructor called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "mediator::~mediator(void)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// mediator notified of a change\n";
            // This definition satisfies the pure virtual method in baseMediator, which is what
            // lets the C++ main create a mediator with new.
            wrkDetail10 = wrkDetail10 + "void mediator::additionalChange(ChangedEvent *pRec, baseColleague *colleague)\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"mediator additionalChange called\\n\");\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "} // namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// File: mediator.cs\n";
            wrkDetail10 = wrkDetail10 + wrkFileName;
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "namespace Patterns\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tpublic class mediator : baseMediator\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            // The base constructor body runs first, so the results text shows "baseMediator
            // constructor called" before "mediator constructor called".
            wrkDetail10 = wrkDetail10 + "\t\tpublic mediator()\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"mediator constructor called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t// Mediator notified of a change\n";
            // The C# override only logs. Any cross-colleague logic added here runs after the
            // list-based notifications in change and receives both the event and the sending
            // colleague.
            wrkDetail10 = wrkDetail10 + "\t\tpublic override void additionalChange(ChangedEvent oRec, baseColleague colleague)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// This is where the unique dependancies happen.\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.WriteLine(\"mediator.additionalChange called\");\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();


            // Eleventh explain page: a closing summary in text only.
            CreateExplainPage();
            descr1 = "The mediator class is the one that knows about all the other objects.\n\n"
                + "All the colleagues have to know is the mediator and then to report "
                + "all events that happen so other objects can act on that information also.\n\n"
                + "Mediator - Coordinate interest in each other";
            AddDescr1(descr1);
            DoneExplainPage();


            // Twelfth and last explain page: the full test main in both languages. The code boxes
            // hold only placeholder outlines, and the full program is the listing built below.
            CreateExplainPage();
            descr1  = "* Now we create a small test fragment so we can walk through the ";
            descr1 += "pattern to see how it works.\n";
            AddDescr1(descr1);
            AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
            AddCodeCpp("{");
            AddCodeCpp("...");
            AddCodeCpp("}");
            AddCodeCSharp("static void Main(string[] args)");
            AddCodeCSharp("{");
            AddCodeCSharp("...");
            AddCodeCSharp("}");
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "#include <stdio.h>\n";
            wrkDetail10 = wrkDetail10 + "#include <tchar.h>\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // The test includes mediator.h and the three colleague headers. baseMediator.h and
            // baseColleague.h come in through those headers, as their listings show.
            wrkDetail10 = wrkDetail10 + "#include \"mediator.h\"\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague1.h\"\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague2.h\"\n";
            wrkDetail10 = wrkDetail10 + "#include \"colleague3.h\"\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "using namespace Patterns;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "int _tmain(int argc, _TCHAR* argv[])\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            // oMediator is typed as the concrete mediator, but each colleague stores it as a
            // baseMediator pointer through setMediator and so sees only the base interface.
            wrkDetail10 = wrkDetail10 + "\tmediator *oMediator;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Create a mediator\n";
            // The mediator is created first because every colleague needs it passed to
            // setMediator, and the registrations are made on it.
            wrkDetail10 = wrkDetail10 + "\toMediator = new mediator();\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague1 *oColl1;\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague2 *oColl2;\n";
            wrkDetail10 = wrkDetail10 + "\tcolleague3 *oColl3;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Create colleagues and tell them who their mediator is\n";
            // Each colleague is created and given the mediator before any event method runs, which
            // meets the precondition that oMed is set. Each registration follows the colleague it
            // names, so colleague3's registration can read colleague2's ID through getID.
            wrkDetail10 = wrkDetail10 + "\toColl1 = new colleague1();\n";
            wrkDetail10 = wrkDetail10 + "\toColl1->setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t// oColl1 does not care about any other controls\n";
            wrkDetail10 = wrkDetail10 + "\toColl2 = new colleague2();\n";
            wrkDetail10 = wrkDetail10 + "\toColl2->setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t// oColl2 cares about any 'press' events\n";
            // An ID of 0 registers colleague2 for Pressed events from every source.
            wrkDetail10 = wrkDetail10 + "\toMediator->registerCares(eEvtChg_Pressed, 0, oColl2);\n";
            wrkDetail10 = wrkDetail10 + "\toColl3 = new colleague3();\n";
            wrkDetail10 = wrkDetail10 + "\toColl3->setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t// oColl3 cares about any 'eEvtChg_Selection' events from oColl2\n";
            // getID returns 2 here, so colleague3 hears Selection events only from colleague2.
            wrkDetail10 = wrkDetail10 + "\toMediator->registerCares(eEvtChg_Selection, oColl2->getID(), oColl3);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Button is pressed on oColl1 object\n";
            // Traced: press sends (ID 1, Pressed, 4). The wildcard registration for colleague2
            // matches, so colleague2's notify runs, then additionalChange.
            wrkDetail10 = wrkDetail10 + "\toColl1->press();\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// List item is selected on oColl2 object\n";
            // Traced: select(2) sends (ID 2, Selection, 100), and only colleague3's registration
            // matches.
            wrkDetail10 = wrkDetail10 + "\toColl2->select(2);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Text changes on oColl3 object\n";
            // Traced: setText sends a String event and nothing matches, so only the no-interest
            // log and additionalChange follow.
            wrkDetail10 = wrkDetail10 + "\toColl3->setText(\"Changed text\");\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t// Wait for user to signal they are done\n";
            wrkDetail10 = wrkDetail10 + "\tprintf(\"\\nPress an key to quit...\");\n";
            // getchar blocks until input arrives, so the console output stays visible before main
            // returns 0.
            wrkDetail10 = wrkDetail10 + "\tgetchar();\n";
            wrkDetail10 = wrkDetail10 + "\treturn 0;\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            AddSrcCpp(wrkDetail10, 0);
            wrkDetail10 = "\n";
            wrkDetail10 = wrkDetail10 + "using System;\n";
            wrkDetail10 = wrkDetail10 + "using System.Collections.Generic;\n";
            wrkDetail10 = wrkDetail10 + "using System.Linq;\n";
            wrkDetail10 = wrkDetail10 + "using System.Text;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "using Patterns;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            // The C# demo lives in its own namespace and reaches the listing classes through the
            // using Patterns directive.
            wrkDetail10 = wrkDetail10 + "namespace App_Mediator\n";
            wrkDetail10 = wrkDetail10 + "{\n";
            wrkDetail10 = wrkDetail10 + "\tclass Program\n";
            wrkDetail10 = wrkDetail10 + "\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\tstatic void Main(string[] args)\n";
            wrkDetail10 = wrkDetail10 + "\t\t{\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tmediator oMediator;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Create a mediator\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMediator = new mediator();\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tcolleague1 oColl1;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tcolleague2 oColl2;\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tcolleague3 oColl3;\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Create colleagues and tell them who their mediator is\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl1 = new colleague1();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl1.setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// oColl1 does not care about any other controls\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl2 = new colleague2();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl2.setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// oColl2 cares about any 'press' events\n";
            // The C# registration qualifies the member with eEvtChg_Type; apart from that, the ID
            // 0 wildcard is the same as in the C++ call.
            wrkDetail10 = wrkDetail10 + "\t\t\toMediator.registerCares(eEvtChg_Type.eEvtChg_Pressed, 0, oColl2);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl3 = new colleague3();\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl3.setMediator(oMediator);\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// oColl3 cares about any 'eEvtChg_Selection' events from oColl2\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toMediator.registerCares(eEvtChg_Type.eEvtChg_Selection, oColl2.getID(), oColl3);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Button is pressed on oColl1 object\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl1.press();\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// List item is selected on oColl2 object\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl2.select(2);\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Text changes on oColl3 object\n";
            wrkDetail10 = wrkDetail10 + "\t\t\toColl3.setText(\"Changed text\");\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "\t\t\t// Wait for user to signal they are done\n";
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
            // Console.ReadKey waits for one key press before Main returns.
            wrkDetail10 = wrkDetail10 + "\t\t\tConsole.ReadKey();\n";
            wrkDetail10 = wrkDetail10 + "\t\t}\n";
            wrkDetail10 = wrkDetail10 + "\t}\n";
            wrkDetail10 = wrkDetail10 + "}\n";
            wrkDetail10 = wrkDetail10 + "\n";
            wrkDetail10 = wrkDetail10 + "// ==========================================\n";
            AddSrcCSharp(wrkDetail10, 0);
            DoneExplainPage();

            // end of explain pages
        }
        
        /// <summary>
        /// Make our WATCH 'tab' pages
        /// </summary>
        private void MakeWatchPages()
        {

            // Make Watch pages

            _iNumWatchSteps = 0;
            // Watch pages use their own bracket, CreateWorkPage and DoneWorkPage, and their own
            // counter, which is reset just above. Six such pages follow, and the last holds the
            // expected console output.
            CreateWorkPage();
            // Each watch page splits its description over several AddDescr1 calls, with the step
            // title and a blank line first.
            AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
            AddDescr1("First we define the mediator object.");
            AddCodeCpp("mediator   *oMediator;");
            AddCodeCpp("  ");
            AddCodeCpp("// Our mediator");
            AddCodeCpp("oMediator = new mediator();");
            AddCodeCSharp("mediator   oMediator;");
            AddCodeCSharp("  ");
            AddCodeCSharp("// Our mediator");
            AddCodeCSharp("oMediator = new mediator();");
            DoneWorkPage();


            // Watch step 2 shows creation and setMediator for the first two colleagues. The C# box
            // also shows colleague2's Pressed registration.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 2\n\n");
            AddDescr1("Now we create all three colleague objects and register the mediator with them.\n\n");
            AddDescr1("We also register our interest with the mediator.");
            AddCodeCpp("colleague1  *oColl1;");
            AddCodeCpp("colleague2  *oColl2;");
            AddCodeCpp("...");
            AddCodeCpp("oColl1 = new colleague1();");
            AddCodeCpp("oColl1->setMediator(oMediator);");
            AddCodeCpp("oColl2 = new colleague2();");
            AddCodeCpp("oColl2->setMediator(oMediator);");
            AddCodeCSharp("colleague1  oColl1;");
            AddCodeCSharp("colleague2  oColl2;");
            AddCodeCSharp("...");
            AddCodeCSharp("oColl1 = new colleague1();");
            AddCodeCSharp("oColl1.setMediator(oMediator);");
            AddCodeCSharp("oColl2 = new colleague2();");
            AddCodeCSharp("oColl2.setMediator(oMediator);");
            AddCodeCSharp("oMediator.registerCares(eEvtChg_Type.eEvtChg_Pressed, 0, oColl2);");
            DoneWorkPage();


            // Watch step 3 lists the three event calls. Its descriptions go in as separate
            // AddDescr1 calls on one page.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 3\n\n");
            AddDescr1("Issue a button press call to our button colleague.\n\n");
            AddDescr1("Select a list item on our list colleague.\n\n");
            AddDescr1("Change the text on our text colleague.");
            AddCodeCpp("// Button is pressed, tell colleague that tells mediator");
            AddCodeCpp("oColl1->press();");
            AddCodeCSharp("oColl1.press();");
            AddCodeCSharp("...");
            AddCodeCSharp("oColl2.select(2);");
            AddCodeCSharp("...");
            AddCodeCSharp("oColl3.setText(\"Changed text\");");
            DoneWorkPage();


            // Watch step 4 shows the body of press, which builds the event and passes it to the
            // mediator.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 4\n\n");
            AddDescr1("The 'press' function in colleague1 creats an event and gives it to the mediator.");
            AddCodeCpp("void colleague1::press(void)");
            AddCodeCpp("{");
            AddCodeCpp("  ChangedEvent\tevt;");
            AddCodeCpp("  evt.iID = 1;    // Our unique identifier");
            AddCodeCpp("  evt.iWhat = eEvtChg_Pressed;  // Pressed");
            AddCodeCpp("  evt.pData = (void *)4;    // Send button ID with pressed event");
            AddCodeCpp("  oMed->change(&evt);");
            AddCodeCSharp("public void press()");
            AddCodeCSharp("{");
            AddCodeCSharp("  ChangedEvent\tevt = new ChangedEvent();");
            AddCodeCSharp("  evt.iID = iCollegueID; // Our unique identifier");
            AddCodeCSharp("  evt.iWhat = eEvtChg_Type.eEvtChg_Pressed; // Pressed");
            AddCodeCSharp("  evt.iData = 4;    // Send button ID with pressed event");
            AddCodeCSharp("  oMed.change(evt, this);");
            DoneWorkPage();


            // Watch step 5 points to change as the place where matching happens; only its
            // signature is shown. Its description sentence continues across two AddDescr1 calls.
            CreateWorkPage();
            AddDescr1("WATCHING IT WORK - step 5\n\n");
            AddDescr1("The 'change' function in the baseMediator is where all the knowledge of all the ");
            AddDescr1("buttons relationships with each other resides. ");
            AddCodeCpp("// Mediator notified of a change");
            AddCodeCpp("void baseMediator::change(ChangedEvent *pRec, baseColleague *colleague)");
            AddCodeCSharp("public virtual void change(ChangedEvent oRec, baseColleague colleague) ...");
            DoneWorkPage();


            CreateWorkPage();
            // The last watch page is one string built line by line. Its lines follow the C# demo's
            // output in call order, so an edit to any Console.WriteLine in the C# listings should
            // be mirrored here.
            string wrk = "WATCHING IT WORK - results\n";
            wrk = wrk + "\n";
            // Creating the mediator prints the base line before the derived line, because the base
            // constructor body runs first.
            wrk = wrk + "baseMediator constructor called\n";
            wrk = wrk + "mediator constructor called\n";
            // Each colleague prints the base constructor line, then its own constructor line, then
            // the setMediator line with the mediator's type name.
            wrk = wrk + "baseColleague constructor called\n";
            wrk = wrk + "colleague1 constructor called\n";
            wrk = wrk + "baseColleague.setMediator called with Patterns.mediator\n";
            wrk = wrk + "baseColleague constructor called\n";
            wrk = wrk + "colleague2 constructor called\n";
            wrk = wrk + "baseColleague.setMediator called with Patterns.mediator\n";
            // Registering colleague2 prints the registration log and then the Cares constructor
            // line, since the log is written before the new Cares is created.
            wrk = wrk + "baseMediator.registerCares called, eEvtChg_Pressed, 0, Patterns.colleague2\n";
            wrk = wrk + "Cares constructor called\n";
            wrk = wrk + "baseColleague constructor called\n";
            wrk = wrk + "colleague3 constructor called\n";
            wrk = wrk + "baseColleague.setMediator called with Patterns.mediator\n";
            // The getID line comes before the second registration log because the argument
            // oColl2.getID() is evaluated before registerCares runs.
            wrk = wrk + "baseColleague.getID called\n";
            wrk = wrk + "baseMediator.registerCares called, eEvtChg_Selection, 2, Patterns.colleague3\n";
            wrk = wrk + "Cares constructor called\n";
            // The press sequence: press log, event constructor, change log, the match for
            // colleague2, its notify with 1, eEvtChg_Pressed, 4, and finally additionalChange.
            wrk = wrk + "colleague1.press called\n";
            wrk = wrk + "ChangedEvent constructor called\n";
            wrk = wrk + "baseMediator.change called\n";
            wrk = wrk + "baseMediator.change found interest by Patterns.colleague2\n";
            wrk = wrk + "colleague2.notify called, 1, eEvtChg_Pressed, 4\n";
            wrk = wrk + "mediator.additionalChange called\n";
            // The select sequence matches colleague3 through the ID filter and prints 2,
            // eEvtChg_Selection, 100.
            wrk = wrk + "colleague2.select called with 2\n";
            wrk = wrk + "ChangedEvent constructor called\n";
            wrk = wrk + "baseMediator.change called\n";
            wrk = wrk + "baseMediator.change found interest by Patterns.colleague3\n";
            wrk = wrk + "colleague3.notify called, 2, eEvtChg_Selection, 100\n";
            wrk = wrk + "mediator.additionalChange called\n";
            // The setText sequence finds no registration for eEvtChg_String, so the no-interest
            // line appears in place of any notify line.
            wrk = wrk + "colleague3.setText called with 'Changed text'\n";
            wrk = wrk + "ChangedEvent constructor called\n";
            wrk = wrk + "baseMediator.change called\n";
            wrk = wrk + "baseMediator.change no one interested in eEvtChg_String\n";
            wrk = wrk + "mediator.additionalChange called\n";
            wrk = wrk + "\n";
            // The closing prompt is the Console.Write from Main. In the shown text it is followed
            // by a line break.
            wrk = wrk + "Press an key to quit...\n";
            wrk = wrk + "\n";
            // The whole output goes in through one AddDescr1 call, unlike the earlier watch pages,
            // which each use two or more calls.
            AddDescr1(wrk);
            DoneWorkPage();

        }
    }
}
