/*
 * Builds the teaching content for the Memento pattern: a constructor fills in the titles, tooltip,
 * rationale text and picture, then builds two page sequences. One explains the pattern step by
 * step, with short C++ and C# snippets next to complete sample sources. The other walks through a
 * sample run and lists its expected console output. Both builders reuse one scratch string for
 * page descriptions and embedded source text. Each builder zeroes its own step counter, and the
 * constructor reads both counters only after both builders have returned.
 */
namespace PatternExpert.Content.Patterns
{
  /// <summary>
  /// Pattern entry for Memento. All of its state lives in the inherited underscore fields, which
  /// the constructor sets once, and the page content comes from calls into the base class.
  /// </summary>
  internal class Memento : PatternBase
  {
    /// <summary>
    /// Create the Memento pattern
    /// </summary>
    public Memento()
    {
      // Header and title hold the same name. The tooltip prefixes the pattern name to the same
      // sentence stored in _phrase, so if one wording changes, the other should be kept in step.
      _Header = "Memento";
      _ToolTip = "Pattern: Memento - Save and restore an object's state in a seperate smaller object.";
      _title = "Memento";
      _what = "Memento - Backup and restore.";
      _phrase = "Save and restore an object's state in a seperate smaller object.";
      // Three paragraphs joined with "\n" line breaks, with an empty line between each pair so
      // they display as separate blocks.
      _why = "Letting a memento object save the state of a larger one makes reverting to a previously saved state much easier.\n" +
             "\n" +
				"Standardizing on a method to save and restore state simplifies a design and also encourages the use of this pattern, which makes implementing undo and redo much easier.\n" +
				"\n" +
				"As a way to implement a timed save and backup, which many programs have, getting and saving the state in case of power failure or system crash can be useful.";
      // The image comes from the project's embedded resources under the same name as the pattern,
      // so renaming that resource breaks this line at compile time.
      _Picture = PatternExpert.Properties.Resources.Memento;


      // The explain pages are built before the watch pages, so they come first in the sequence.
      // Both calls must finish before the step total is computed, because each one resets and then
      // leaves its own counter.
      MakeExplainPages();
      MakeWatchPages();
      // The total is two fixed steps plus both counters as they stand after the builders return.
      // For example, counters ending at 10 and 6 would give 18.
      _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
    }

    /// <summary>
    /// Builds the explanation sequence as ten pages. Each page opens with CreateExplainPage and
    /// closes with DoneExplainPage, and every description and code call is made between that pair.
    /// New pages must keep the same bracketing.
    /// </summary>
    private void MakeExplainPages()
    {
      // Reset before any page is created, so rebuilding starts the count from zero instead of
      // adding to an earlier value.
      _iNumExplainSteps = 0;

      // First page: the memento interface. It has a prose description, matching one-line C++ and
      // C# declaration snippets, and the full C++ and C# source for the class.
      CreateExplainPage();
      AddInterface("memento");
      // Tab characters indent the four routine names under the lead sentence in the displayed
      // text.
      string sInterface = "Let's start off with creating the 'memento' class itself.\n" +
        "\n" +
        "There are four routines that we want to define and take a look at.\n" +
        "\tsaveState - Save the state, generic pointer to some data\n" +
        "\tgetSavedState - Get the saved state\n" +
        "\tsetSig - Set the signature on this data\n" +
        "\tgetSig - Get the signature off this data\n";
      AddDescr1(sInterface);
      // The snippets are added one line per call, and "..." lines stand for omitted code. The C++
      // and C# versions are fed through separate calls, so each language keeps its own line order.
      AddCodeCpp("...");
      AddCodeCpp("// Save the state, we do not know what it is but we save it");
      AddCodeCpp("   void saveState(void *pData);");
      AddCodeCpp("// Return the state");
      AddCodeCpp("   void *getSavedState(void);");
      AddCodeCpp("// Set a signature, for identification");
      AddCodeCpp("   void setSig(long sig);");
      AddCodeCpp("// Get the signature");
      AddCodeCpp("   long getSig(void);");
      AddCodeCSharp("// Save the state, we do not know what it is but we save it");
      AddCodeCSharp("   public void saveState(Object pData) ...");
      AddCodeCSharp("// Return the state");
      AddCodeCSharp("   public Object getSavedState() ...");
      AddCodeCSharp("// Set a signature, for identification");
      AddCodeCSharp("   public void setSig(long sig) ...");
      AddCodeCSharp("// Get the signature");
      AddCodeCSharp("   public long getSig() ...");
      AddCodeCpp("...");
      // Shared header comment block for the memento sources. It is pasted unchanged into
      // memento.h, memento.cpp and memento.cs so the three files open identically. Later it is
      // reassigned for originator.
      string sCmnt = "// Pattern: Memento\n"+
                     "// Object: memento\n" +
                     "// Purpose: Memento, save and maintain a stored state.\n" +
                     "// Relationships: Base class, so none.\n" +
                     "// Methods:\n" +
                     "//     saveState - Save the state, generic pointer to some data\n" +
                     "//     getSavedState - Get the saved state\n" +
                     "//     setSig - Set the signature on this data, so caller can \n" +
                     "//          verify that the data is for it.\n" +
                     "//     getSig - Get the signature off this data.\n";
      // Assignment, not append, starts the full-source text fresh; appending here would carry the
      // description text above into the source listing.
      sInterface = "\n";
      // The C++ listing holds both files in one string: memento.h first, then a separator line of
      // equals signs, then memento.cpp.
      sInterface += "#pragma once\n";
      sInterface += "// File: memento.h\n";
      sInterface += sCmnt;
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      sInterface += "\n";
      sInterface += "class memento\n";
      sInterface += "{\n";
      sInterface += "public:\n";
      sInterface += "\tmemento(void);\n";
      sInterface += "\t~memento(void);\n";
      sInterface += "\n";
      sInterface += "\t// Save the state, we do not know what it is but we save it\n";
      sInterface += "\tvoid saveState(void *pData);\n";
      sInterface += "\n";
      sInterface += "\t// Return the state\n";
      sInterface += "\tvoid *getSavedState(void);\n";
      sInterface += "\n";
      sInterface += "\t// Set a signature, for identification\n";
      sInterface += "\tvoid setSig(long sig);\n";
      sInterface += "\n";
      sInterface += "\t// Get the signature\n";
      sInterface += "\tlong getSig(void);\n";
      sInterface += "\n";
      sInterface += "private:\n";
      // The memento keeps only an untyped pointer and a numeric signature. It never interprets
      // what the pointer refers to; only the originator knows the layout.
      sInterface += "\tvoid *pSavedState;\n";
      sInterface += "\tlong signature;\n";
      sInterface += "};\n";
      sInterface += "\n";
      sInterface += "} // namespace Patterns\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      sInterface += "\n";
      sInterface += "#include <stdio.h>\n";
      sInterface += "#include \"memento.h\"\n";
      sInterface += "\n";
      sInterface += "// File: memento.cpp\n";
      sInterface += sCmnt;
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      sInterface += "\n";
      // The sample constructor clears the saved pointer so that getSavedState on a fresh memento
      // returns a null pointer rather than garbage.
      sInterface += "memento::memento(void)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"memento constructor called\\n\");\n";
      sInterface += "\t// Init the saved state to none\n";
      sInterface += "\tpSavedState = 0;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "memento::~memento(void)\n";
      sInterface += "{\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Save the state, we do not know what it is but we save it\n";
      // saveState stores the caller's pointer as is and makes no copy. The record must stay alive
      // for as long as the memento may be read, and whoever allocated it remains responsible for
      // freeing it.
      sInterface += "void memento::saveState(void *pData)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"memento saveState called\\n\");\n";
      sInterface += "\tpSavedState = pData;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Return the state\n";
      sInterface += "void *memento::getSavedState(void)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"memento getSavedState called\\n\");\n";
      sInterface += "\treturn pSavedState;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Set a signature, for identification\n";
      sInterface += "void memento::setSig(long sig)\n";
      sInterface += "{\n";
      // The sample traces every call with printf, so a run shows the order in which originator
      // drives the memento.
      sInterface += "\tprintf(\"memento.setSig called with %d \\n\", sig);\n";
      sInterface += "\tsignature = sig;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Get the signature\n";
      sInterface += "long memento::getSig(void)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"memento.getSig called, returning %d \\n\", signature);\n";
      sInterface += "\treturn signature;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "} // namespace Patterns\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      // The complete C++ text goes in as a single string. Every source call in this file passes 0
      // as the second argument.
      AddSrcCpp(sInterface, 0);
      // A fresh string again for the C# version, which mirrors the C++ class but uses Object in
      // place of void pointers and Console.WriteLine in place of printf.
      sInterface = "\n";
      sInterface += "using System;\n";
      sInterface += "\n";
      sInterface += "// File: memento.cs\n";
      sInterface += sCmnt;
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      sInterface += "\n";
      sInterface += "\tpublic class memento\n";
      sInterface += "\t{\n";
      sInterface += "\t\tpublic memento()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tConsole.WriteLine(\"memento constructor called\");\n";
      // In C# the saved state is an object reference, so null plays the role of the C++ zero
      // pointer.
      sInterface += "\t\t\tpSavedState = null;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Save the state, we do not know what it is but we save it\n";
      sInterface += "\t\tpublic void saveState(Object pData)\n";
      sInterface += "\t\t{ \n";
      sInterface += "\t\t\tConsole.WriteLine(\"memento.saveState called\");\n";
      sInterface += "\t\t\tpSavedState = pData;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Return the state\n";
      sInterface += "\t\tpublic Object getSavedState()\n";
      sInterface += "\t\t{ \n";
      sInterface += "\t\t\tConsole.WriteLine(\"memento.getSavedState called\");\n";
      sInterface += "\t\t\treturn pSavedState;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Set a signature, for identification\n";
      sInterface += "\t\tpublic void setSig(long sig)\n";
      sInterface += "\t\t{ \n";
      sInterface += "\t\t\tConsole.WriteLine(\"memento.setSig called with \" + sig.ToString());\n";
      sInterface += "\t\t\tsignature = sig;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Get the signature\n";
      sInterface += "\t\tpublic long getSig()\n";
      sInterface += "\t\t{ \n";
      sInterface += "\t\t\tConsole.WriteLine(\"memento.getSig called, returning \" \n";
      sInterface += "\t\t\t\t+ signature.ToString());\n";
      sInterface += "\t\t\treturn signature;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      // Here the fields sit at the end of the class, while the C++ header declares them in a
      // private section. The meaning is the same in both versions.
      sInterface += "\t\tprivate Object pSavedState; // Saved data, class specific\n";
      sInterface += "\t\tprivate long signature; // Signature of data, who it belongs to\n";
      sInterface += "\t}\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      // Closes the first page once both complete sources have been added.
      AddSrcCSharp(sInterface, 0);
      DoneExplainPage();

      // Pages two to five each cover one memento routine. Each holds a description plus the
      // matching C++ and C# declaration lines, without full sources.
      CreateExplainPage();
      // The string is split with + only for line length. The "\n" pairs produce blank lines
      // between the three statements.
      sInterface = "The 'saveState' function takes a generic object as an input. This function " +
                   "does not know or care about what is in it.\n" +
        "\n" +
        "The input object is expected to just contain data and not do any processing or work on the data itself.\n" +
        "\n" +
        "The memento object does not know or care what data the input object contains.\n";
      AddDescr1(sInterface);
      AddCodeCpp("...");
      AddCodeCpp("// Save the state, we do not know what it is but we save it");
      AddCodeCpp("   void saveState(void *pData);");
      AddCodeCSharp("// Save the state, we do not know what it is but we save it");
      AddCodeCSharp("   public void saveState(Object pData)");
      AddCodeCSharp("   ...");
      DoneExplainPage();

      // This page repeats for getSavedState the point made for saveState: the memento passes data
      // through without looking inside it.
      CreateExplainPage();
      sInterface = "The 'getSavedState' function returns the saved data object.\n" +
        "\n" +
        "This function does not know or care about what data is in the object.\n" +
        "\n";
      AddDescr1(sInterface);
      AddCodeCpp("...");
      AddCodeCpp("// Return the state");
      AddCodeCpp("   void *getSavedState(void);");
      AddCodeCSharp("// Return the state");
      AddCodeCSharp("   public Object getSavedState() ...");
      AddCodeCSharp("...");
      DoneExplainPage();

      // Here the description is built with += rather than one concatenated expression. The result
      // is the same kind of string with blank-line breaks.
      CreateExplainPage();
      sInterface = "The 'setSig' function is used for objects to verify that the saved data ";
      sInterface += "is really for them.\n";
      sInterface += "\n";
      sInterface += "There could be 'memento' objects being saved and restored ";
      sInterface += "from lots of different types of objects.\n";
      sInterface += "\n";
      sInterface += "As a debug aid and safety check, specific types of objects could set " +
                    "unique signatures for themselves and check it when the state is restored.\n";
      AddDescr1(sInterface);
      AddCodeCpp("...");
      AddCodeCpp("// Set a signature, for identification");
      AddCodeCpp("   void setSig(long sig);");
      AddCodeCSharp("// Set a signature, for identification");
      AddCodeCSharp("   public void setSig(long sig) ...");
      AddCodeCSharp("...");
      DoneExplainPage();

      // The signature page closes the memento part. Its advice to check the signature on restore
      // is carried out by setNewState in the originator sample further down.
      CreateExplainPage();
      sInterface = "The 'getSig' function is used by the object being restored to verify that ";
      sInterface += "the data in the memento object actually belongs to it.\n" +
        "\n" +
        "You should add a check of this signature in any object that gets a memento object for restore.\n";
      AddDescr1(sInterface);
      AddCodeCpp("...");
      AddCodeCpp("// Get the signature");
      AddCodeCpp("   long getSig(void);");
      AddCodeCSharp("// Get the signature");
      AddCodeCSharp("   public long getSig() ...");
      AddCodeCSharp("...");
      DoneExplainPage();

      // Sixth page: introduces the originator class and carries the full C++ and C# originator
      // sources, the longest page in the sequence.
      CreateExplainPage();
      AddClass("originator");
      sInterface = "We now create a new class that will be using the memento object for save and restore.\n" +
        "\n" +
        "This class is named 'originator'.\n" +
        "\n" +
        "There are two groups of functions in this class that we will define.\n" +
        "1) These calls are all related to save and resore.\n" +
        "2) Additional calls to change the state and for debugging.\n" +
        "\n";
      AddDescr1(sInterface);
      // Only the class opening and constructor lines are shown as snippets. The full listing
      // follows through AddSrcCpp and AddSrcCSharp.
      AddCodeCpp("class originator");
      AddCodeCpp("{");
      AddCodeCpp("public:");
      AddCodeCpp("  originator(void);");
      AddCodeCpp("  ~originator(void);");
      AddCodeCSharp("public class originator");
      AddCodeCSharp("{");
      AddCodeCSharp("  public originator() ...");
      AddCodeCSharp("...");
      // Reassigned for originator. It is reused in originator.h, originator.cpp and originator.cs,
      // in the same way the memento block was.
      sCmnt = "// Pattern: Memento\n" +
                     "// Object: originator\n" +
                     "// Purpose: Object that uses a memento to save and restore data\n" +
                     "// Relationships: Base class, so none.  But does depend on the memento\n" +
                     "//    base class as a type that it returns.\n" +
                     "// Methods:\n" +
                     "//     doSomeWork - Example routine to change the objects state.\n" +
                     "//     debugState - Example debug call\n" +
                     "//     getCurrentState - Get the current state, saved state\n" +
                     "//     setNewState - Restore the state from some saved data\n" +
                     "//     deleteSavedState - Delete a previously saved state\n";
      // The C++ listing again joins the header and the implementation, separated by a line of
      // equals signs.
      sInterface = "\n";
      sInterface += "#pragma once\n";
      sInterface += "// File: originator.h\n";
      sInterface += sCmnt;
      sInterface += "\n";
      // The header includes memento.h because getCurrentState, setNewState and deleteSavedState
      // all take or return memento pointers.
      sInterface += "#include \"memento.h\"\n";
      sInterface += "\n";
      sInterface += "// Class that uses the memento class to save and restore its state\n";
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      sInterface += "\n";
      sInterface += "class originator\n";
      sInterface += "{\n";
      sInterface += "public:\n";
      sInterface += "\toriginator(void);\n";
      sInterface += "\t~originator(void);\n";
      sInterface += "\n";
      sInterface += "\t// Do some work that changes this classes state\n";
      sInterface += "\tvoid doSomeWork(void);\n";
      sInterface += "\n";
      sInterface += "\t// Debug call so we can see what the state of this object is\n";
      sInterface += "\tvoid debugState(void);\n";
      sInterface += "\n";
      sInterface += "\n";
      sInterface += "\t// Memento related calls\n";
      sInterface += "\n";
      sInterface += "\t// Tells originator to save its state and return the memento\n";
      sInterface += "\tmemento *getCurrentState(void);\n";
      sInterface += "\n";
      sInterface += "\t// Sets the originator to a previously saved state\n";
      sInterface += "\t// Optionally delete the state after set or not\n";
      sInterface += "\tvoid setNewState(memento *oMemento, bool bDelete);\n";
      sInterface += "\n";
      sInterface += "\t// Deletes a previously saved state, unused or kept around by the caller\n";
      sInterface += "\tvoid deleteSavedState(memento *oMemento);\n";
      sInterface += "\n";
      sInterface += "private:\n";
      // In the C++ sample kID is an ordinary int set in the constructor. In the C# sample it is a
      // readonly field initialised in its declaration. Both use 1001.
      sInterface += "\tint kID;\n";
      sInterface += "\tint iWorkInteger;\n";
      sInterface += "\tbool bWorkBoolean;\n";
      sInterface += "\n";
      sInterface += "\t// This record is what we will be saving in the memento class as our state\n";
      // StateRec is nested privately in the C++ originator, so only originator can interpret the
      // pointer it hands to the memento.
      sInterface += "\ttypedef struct StateRec {\n";
      sInterface += "\t\tint iWInteger;\n";
      sInterface += "\t\tbool bWBoolean;\n";
      sInterface += "\t} StateRec;\n";
      sInterface += "};\n";
      sInterface += "\n";
      sInterface += "} // namespace Patterns\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      sInterface += "\n";
      sInterface += "#include <stdlib.h>\n";
      sInterface += "#include <memory.h>\n";
      sInterface += "#include <stdio.h>\n";
      sInterface += "\n";
      sInterface += "// File: originator.cpp\n";
      sInterface += sCmnt;
      sInterface += "\n";
      sInterface += "#include \"originator.h\"\n";
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      sInterface += "\n";
      // The initial state is 1 and false. These values reappear in the expected output as "1 and
      // False" before any work is done.
      sInterface += "originator::originator(void)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"originator constructor called, default state initialized\\n\");\n";
      sInterface += "\t// Set this object's state to these values, initial setting\n";
      sInterface += "\tiWorkInteger = 1;\n";
      sInterface += "\tbWorkBoolean = false;\n";
      sInterface += "\tkID = 1001;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "originator::~originator(void)\n";
      sInterface += "{\n";
      sInterface += "}\n";
      sInterface += "\n";
      // doSomeWork overwrites the state with 99 and true. This gives the demo a visible change
      // between saving and restoring.
      sInterface += "void originator::doSomeWork(void)\n";
      sInterface += "{\n";
      sInterface += "\tprintf(\"originator.doSomeWork called, changing objects state\\n\");\n";
      sInterface += "\t// Change the internal state of this object\n";
      sInterface += "\tiWorkInteger = 99;\n";
      sInterface += "\tbWorkBoolean = true;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "void originator::debugState(void)\n";
      sInterface += "{\n";
      // The bool is printed with %d here, so the C++ run shows 0 or 1, where the C# run shows
      // False or True.
      sInterface += "\tprintf(\"originator.debugState called, internal state is %d and %d \\n\",\n";
      sInterface += "\t\tiWorkInteger, bWorkBoolean);\n";
      sInterface += "\t// Break here to check the internal variables\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "\n";
      sInterface += "// Memento related calls\n";
      sInterface += "\n";
      sInterface += "// Tells Originator to save its state and return the Memento\n";
      // getCurrentState creates a memento, stamps it with kID, fills a newly allocated StateRec
      // from the two working fields, and stores it with saveState. The caller receives the memento
      // and becomes responsible for passing it back, once, to setNewState with bDelete true or to
      // deleteSavedState.
      sInterface += "memento *originator::getCurrentState(void)\n";
      sInterface += "{\n";
      sInterface += "\tmemento *oMemento;\n";
      sInterface += "\tStateRec *pRec;\n";
      sInterface += "\n";
      sInterface += "\tprintf(\"originator.getCurrentState called, internal state is %d and %d \\n\",\n";
      sInterface += "\t\tiWorkInteger, bWorkBoolean);\n";
      sInterface += "\n";
      sInterface += "\t// Create the Memento\n";
      sInterface += "\toMemento = new memento();\n";
      sInterface += "\n";
      sInterface += "\t// Set our signature, so we know this Memento has our data in it\n";
      sInterface += "\t// Other classes may save a memento and we want to trap any \n";
      sInterface += "\t// errors like passing the wrong memento to us\n";
      sInterface += "\toMemento->setSig(kID);\n";
      sInterface += "\n";
      sInterface += "\t// Make our unique and private state record\n";
      // memset zeroes the whole record, including any padding, before the two fields are copied
      // in. Any field added to StateRec later starts at zero unless it is filled here.
      sInterface += "\tpRec = (StateRec *)malloc(sizeof(StateRec));\n";
      sInterface += "\tmemset(pRec,0,sizeof(StateRec));\n";
      sInterface += "\tpRec->iWInteger = iWorkInteger;\n";
      sInterface += "\tpRec->bWBoolean = bWorkBoolean;\n";
      sInterface += "\n";
      sInterface += "\t// Save the record in the Memento object\n";
      sInterface += "\toMemento->saveState(pRec);\n";
      sInterface += "\n";
      sInterface += "\t// Return the Memento object to the caller\n";
      sInterface += "\treturn oMemento;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Sets the Originator to a previously saved state\n";
      sInterface += "// Optionally delete the state after set or not\n";
      // setNewState restores only after the signature matches kID. When the signature differs it
      // returns early without restoring, and it also skips the delete branch even if bDelete is
      // true, so the memento stays with the caller.
      sInterface += "void originator::setNewState(memento *oMemento, bool bDelete)\n";
      sInterface += "{\n";
      sInterface += "\tStateRec *pRec;\n";
      sInterface += "\tlong sig;\n";
      sInterface += "\n";
      sInterface += "\tprintf(\"originator.setNewState called\\n\");\n";
      sInterface += "\t// See if our signature, so we know this Memento has ourt data in it\n";
      sInterface += "\tsig = (long)oMemento->getSig();\n";
      // Trace with the demo: the memento was stamped with 1001 and kID is 1001, so the check
      // passes and the restore goes ahead.
      sInterface += "\tif (sig != kID)\n";
      sInterface += "\t{\n";
      sInterface += "\t\t// Do something about the error, not our memento\n";
      sInterface += "\t\treturn;\n";
      sInterface += "\t}\n";
      sInterface += "\n";
      sInterface += "\t// Get the saved state\n";
      // The cast back to StateRec is only meaningful because the signature check has already tied
      // this memento to originator's own record layout.
      sInterface += "\tpRec = (StateRec *)oMemento->getSavedState();\n";
      sInterface += "\tprintf(\"originator.getCurrentState previous state is %d and %d \\n\",\n";
      sInterface += "\t\tiWorkInteger, bWorkBoolean);\n";
      sInterface += "\n";
      sInterface += "\t// Use the saved state to restore us to that state\n";
      sInterface += "\tiWorkInteger = pRec->iWInteger;\n";
      sInterface += "\tbWorkBoolean = pRec->bWBoolean;\n";
      sInterface += "\tprintf(\"originator.getCurrentState new state is %d and %d \\n\",\n";
      sInterface += "\t\tiWorkInteger, bWorkBoolean);\n";
      sInterface += "\n";
      // With bDelete true, both the record and the memento are released here. After that, the
      // caller's pointer must not be used or passed to deleteSavedState.
      sInterface += "\tif (bDelete)\n";
      sInterface += "\t{\n";
      sInterface += "\t\t// Delete the saved state record\n";
      sInterface += "\t\tfree(pRec);\n";
      sInterface += "\t\t// Delete the Memento object\n";
      sInterface += "\t\tdelete oMemento;\n";
      sInterface += "\t}\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// Deletes a previously saved state, unused or kept around by the caller\n";
      // deleteSavedState does not check the signature. It releases whatever the memento holds as a
      // StateRec, so it should only receive mementos that this originator produced.
      sInterface += "void originator::deleteSavedState(memento *oMemento)\n";
      sInterface += "{\n";
      sInterface += "\tStateRec\t*pRec;\n";
      sInterface += "\n";
      sInterface += "\t// Get the saved state\n";
      sInterface += "\tpRec = (StateRec *)oMemento->getSavedState();\n";
      sInterface += "\t// Delete the saved state record\n";
      sInterface += "\tfree(pRec);\n";
      sInterface += "\t// Delete the Memento object\n";
      sInterface += "\tdelete oMemento;\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "} // namespace Patterns\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      // Adds the complete C++ originator text; the C# version is built next in a fresh string.
      AddSrcCpp(sInterface, 0);
      sInterface = "\n";
      sInterface += "using System;\n";
      sInterface += "\n";
      sInterface += "// File: originator.cs\n";
      sInterface += sCmnt;
      sInterface += "\n";
      sInterface += "namespace Patterns\n";
      sInterface += "{\n";
      // In C# the state record is a separate public class with public fields, not a private nested
      // type. Its constructor prints a line, which appears in the expected results.
      sInterface += "\tpublic class StateRec \n";
      sInterface += "\t{\n";
      sInterface += "\t\tpublic StateRec()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tConsole.WriteLine(\"StateRec constructor called\");\n";
      sInterface += "\t\t}\n";
      sInterface += "\t\tpublic int iWInteger;\n";
      sInterface += "\t\tpublic bool bWBoolean;\n";
      sInterface += "\t}\n";
      sInterface += "\n";
      sInterface += "\tpublic class originator\n";
      sInterface += "\t{\n";
      sInterface += "\t\t// ID for this object, so we can tell our saved data from other classes\n";
      // A readonly field initialiser fixes the signature at 1001 for every instance.
      // getCurrentState stamps mementos with it and setNewState compares against it.
      sInterface += "\t\tprivate readonly int kID = 1001;\n";
      sInterface += "\n";
      sInterface += "\t\tpublic originator()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tConsole.WriteLine(\"originator constructor called, default state initialized\");\n";
      sInterface += "\t\t\t// Set the default states of internal variables\n";
      sInterface += "\t\t\tiWorkInteger = 1;\n";
      sInterface += "\t\t\tbWorkBoolean = false;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\tpublic void doSomeWork()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tConsole.WriteLine(\"originator.doSomeWork called, changing objects state\");\n";
      sInterface += "\t\t\t// Change the internal variables to show we have done some work\n";
      sInterface += "\t\t\tiWorkInteger = 99;\n";
      sInterface += "\t\t\tbWorkBoolean = true;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\tpublic void debugState()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tstring str;\n";
      sInterface += "\t\t\tstr = \"originator.debugState called, internal state is \" +\n";
      sInterface += "\t\t\t\tiWorkInteger.ToString() + \" and \" + bWorkBoolean.ToString();\n";
      sInterface += "\t\t\tConsole.WriteLine(str);\n";
      sInterface += "\t\t\t// Break here to check the internal variables\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\n";
      sInterface += "\t\t// Memento related calls\n";
      sInterface += "\n";
      sInterface += "\t\t// Tells Originator to save its state and return the memento\n";
      // Mirrors the C++ getCurrentState: a new memento, the signature, a new StateRec filled from
      // the working fields, then saveState. No manual freeing is involved.
      sInterface += "\t\tpublic memento getCurrentState()\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tmemento oMemento;\n";
      sInterface += "\t\t\tStateRec pRec;\n";
      sInterface += "\t\t\tstring str;\n";
      sInterface += "\n";
      sInterface += "\t\t\tstr = \"originator.getCurrentState called, internal state is \" +\n";
      sInterface += "\t\t\t\tiWorkInteger.ToString() + \" and \" + bWorkBoolean.ToString();\n";
      sInterface += "\t\t\tConsole.WriteLine(str);\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Create the Memento\n";
      sInterface += "\t\t\toMemento = new memento();\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Set our signature, so we know this Memento has our data in it\n";
      sInterface += "\t\t\toMemento.setSig(kID);\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Make our unique and private state record\n";
      sInterface += "\t\t\tpRec = new StateRec();\n";
      sInterface += "\t\t\tpRec.iWInteger = iWorkInteger;\n";
      sInterface += "\t\t\tpRec.bWBoolean = bWorkBoolean;\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Save the record in the Memento object\n";
      sInterface += "\t\t\toMemento.saveState(pRec);\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Return the Memento object to the caller\n";
      sInterface += "\t\t\treturn oMemento;\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Sets the Originator to a previously saved state\n";
      sInterface += "\t\t// Optionally delete the state after set or not\n";
      // The signature value is widened to long and compared with the int kID. A mismatch returns
      // before the cast, so a foreign memento never reaches the StateRec conversion.
      sInterface += "\t\tpublic void setNewState(memento oMemento, bool bDelete)\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tStateRec pRec;\n";
      sInterface += "\t\t\tlong sig;\n";
      sInterface += "\t\t\tstring str;\n";
      sInterface += "\n";
      sInterface += "\t\t\tConsole.WriteLine(\"originator.setNewState called\");\n";
      sInterface += "\t\t\t// See if our signature, so we know this Memento has ourt data in it\n";
      sInterface += "\t\t\tsig = (long)oMemento.getSig();\n";
      sInterface += "\t\t\tif (sig != kID)\n";
      sInterface += "\t\t\t\treturn;\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Get the saved state\n";
      // An explicit reference cast in C#. If the memento held something other than a StateRec,
      // this would throw InvalidCastException instead of misreading memory as the C++ cast would.
      sInterface += "\t\t\tpRec = (StateRec)oMemento.getSavedState();\n";
      sInterface += "\n";
      sInterface += "\t\t\tstr = \"originator.getCurrentState previous state is \" +\n";
      sInterface += "\t\t\t\tiWorkInteger.ToString() + \" and \" + bWorkBoolean.ToString();\n";
      sInterface += "\t\t\tConsole.WriteLine(str);\n";
      sInterface += "\t\t\t// Use the saved state to restore us to that state\n";
      sInterface += "\t\t\tiWorkInteger = pRec.iWInteger;\n";
      sInterface += "\t\t\tbWorkBoolean = pRec.bWBoolean;\n";
      sInterface += "\t\t\tstr = \"originator.getCurrentState new state is \" +\n";
      sInterface += "\t\t\t\tiWorkInteger.ToString() + \" and \" + bWorkBoolean.ToString();\n";
      sInterface += "\t\t\tConsole.WriteLine(str);\n";
      sInterface += "\n";
      // In the C# sample this branch only holds a comment. The garbage collector reclaims the
      // memento and record once no references remain.
      sInterface += "\t\t\tif (bDelete)\n";
      sInterface += "\t\t\t{\n";
      sInterface += "\t\t\t\t// Delete the saved state record\n";
      sInterface += "\t\t\t\t// NOTE: At this time we would delete object, freem memory, etc\n";
      sInterface += "\t\t\t}\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      sInterface += "\t\t// Deletes a previously saved state, unused or kept around by the caller\n";
      // In C#, deleteSavedState reads the record and prints a line. That read produces the final
      // "memento.getSavedState called" entry in the results.
      sInterface += "\t\tpublic void deleteSavedState(memento oMemento)\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\tStateRec\tpRec;\n";
      sInterface += "\n";
      sInterface += "\t\t\tConsole.WriteLine(\"originator.deleteSavedState called\");\n";
      sInterface += "\t\t\t// Get the saved state\n";
      sInterface += "\t\t\tpRec = (StateRec)oMemento.getSavedState();\n";
      sInterface += "\t\t\t// Delete the saved state record\n";
      sInterface += "\t\t\t// NOTE: At this time we would delete object, freem memory, etc\n";
      sInterface += "\t\t}\n";
      sInterface += "\n";
      // Only these two fields are captured in the memento. kID is not saved, because it is the
      // identity check rather than restorable state.
      sInterface += "\t\t// Internal variables that we will save in the memento\n";
      sInterface += "\t\tprivate int iWorkInteger;\n";
      sInterface += "\t\tprivate bool bWorkBoolean;\n";
      sInterface += "\t}\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      // Closes the originator page after both complete sources have been added.
      AddSrcCSharp(sInterface, 0);
      DoneExplainPage();

      // Seventh page: lists the three memento-related originator calls together, with their C++
      // and C# declarations.
      CreateExplainPage();
      sInterface = "These calls are all related to save and resore, using memento.\n" +
        "\n" +
        "getCurrentState - Get the current state, saved state\n" +
        "setNewState - Restore the state from some saved data\n" +
        "deleteSavedState - Delete a previously saved state\n";
      AddDescr1(sInterface);
      AddCodeCpp("// Tells Originator to save its state and return the Memento");
      AddCodeCpp("  memento *getCurrentState(void);");
      AddCodeCpp("  ");
      AddCodeCpp("// Sets the Originator to a previously saved state");
      AddCodeCpp("// Optionally delete the state after set or not");
      AddCodeCpp("  void setNewState(memento *oMemento, bool bDelete);");
      AddCodeCpp("");
      AddCodeCpp("// Deletes a previously saved state, unused or kept around by the caller");
      AddCodeCpp("  void deleteSavedState(memento *oMemento);");
      AddCodeCSharp("// Tells Originator to save its state and return the Memento");
      AddCodeCSharp("  public memento getCurrentState() ...");
      AddCodeCSharp("  ");
      AddCodeCSharp("// Sets the Originator to a previously saved state");
      AddCodeCSharp("// Optionally delete the state after set or not");
      AddCodeCSharp("  public void setNewState(memento oMemento, bool bDelete) ...");
      AddCodeCSharp("");
      AddCodeCSharp("// Deletes a previously saved state, unused or kept around by the caller");
      AddCodeCSharp("  public void deleteSavedState(memento oMemento) ...");
      DoneExplainPage();

      // Eighth page: the two non-memento helpers. doSomeWork changes the state and debugState
      // reports it, so a restore can be observed.
      CreateExplainPage();
      sInterface = "The first call in this group will change the state of the object, for debugging.\n" +
        "\n" +
        "The second call in this group is used for debugging and provides a call into the object so we " +
          "can look at it's current state.\n";
      AddDescr1(sInterface);
      AddCodeCpp("// Do some work that changes this classes state");
      AddCodeCpp("void doSomeWork(void);");
      AddCodeCpp("  ");
      AddCodeCpp("// Debug call so we can see what the state of this object is");
      AddCodeCpp("void debugState(void);");
      AddCodeCSharp("// Do some work that changes this classes state");
      AddCodeCSharp("public void doSomeWork() ...");
      AddCodeCSharp("  ");
      AddCodeCSharp("// Debug call so we can see what the state of this object is");
      AddCodeCSharp("public void debugState() ...");
      DoneExplainPage();

      // Ninth page: a summary in prose only, with no code calls between the page's open and close.
      CreateExplainPage();
      sInterface = "The memento pattern is a standard method used for save and restore of any object.\n" +
                   "\n" +
                   "The memento object is very simple, and the calls a class needs to support are also very simple.\n" +
                   "\n" +
                   "Each object knows that it needs to save and get restored. That object is what knows the internals " +
                   "of the data saved away in the memento object.\n" +
                   "\n" +
                   "Memento - Backup and restore\n";
      AddDescr1(sInterface);
      DoneExplainPage();

      // Tenth page: the test driver. It has a short Main outline as snippets and the full program
      // for each language.
      CreateExplainPage();
      sInterface = "* Now we create a small test fragment so we can walk through the ";
      sInterface += "pattern to see how it works.\n";
      sInterface += "\n";
      AddDescr1(sInterface);
      AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
      AddCodeCpp("{");
      AddCodeCpp("...");
      AddCodeCpp("}");
      AddCodeCSharp("static void Main(string[] args)");
      AddCodeCSharp("{");
      AddCodeCSharp("...");
      AddCodeCSharp("}");
      // The C++ driver drives originator through the same order as the watch pages: create,
      // inspect, save, inspect, change, inspect, restore without delete, inspect, then delete.
      sInterface = "\n";
      sInterface += "#include <stdio.h>\n";
      sInterface += "#include <tchar.h>\n";
      sInterface += "\n";
      sInterface += "#include \"originator.h\"\n";
      sInterface += "#include \"memento.h\"\n";
      sInterface += "\n";
      sInterface += "using namespace Patterns;\n";
      sInterface += "\n";
      sInterface += "int _tmain(int argc, _TCHAR* argv[])\n";
      sInterface += "{\n";
      sInterface += "\toriginator *oOriginator;\n";
      sInterface += "\n";
      sInterface += "\toOriginator = new originator();\n";
      sInterface += "\n";
      sInterface += "\t// Call Originator to check current state\n";
      sInterface += "\toOriginator->debugState();\n";
      sInterface += "\n";
      sInterface += "\tmemento *savedState;\n";
      sInterface += "\t// Tells Originator to save its state and return the Memento\n";
      // Saving happens before doSomeWork, so the memento captures 1 and false rather than 99 and
      // true.
      sInterface += "\tsavedState = oOriginator->getCurrentState();\n";
      sInterface += "\t// Call Originator to check current state, no change from before\n";
      sInterface += "\toOriginator->debugState();\n";
      sInterface += "\n";
      sInterface += "\t// Call Originator so that it changes its state\n";
      sInterface += "\toOriginator->doSomeWork();\n";
      sInterface += "\t// Call Originator to check current state, see the change from before\n";
      sInterface += "\toOriginator->debugState();\n";
      sInterface += "\n";
      // false leaves the memento alive after the restore. The deleteSavedState call below then
      // releases it, so it is released only once.
      sInterface += "\toOriginator->setNewState(savedState, false);\n";
      sInterface += "\t// Call Originator to check current state, see the original state when saved\n";
      sInterface += "\toOriginator->debugState();\n";
      sInterface += "\n";
      sInterface += "\t// Delete a previously saved state, unused or kept around by the caller\n";
      sInterface += "\toOriginator->deleteSavedState(savedState);\n";
      sInterface += "\n";
      sInterface += "\t// Wait for user to signal they are done\n";
      // getchar keeps the console window open until a key is pressed.
      sInterface += "\tprintf(\"\\nPress an key to quit...\");\n";
      sInterface += "\tgetchar();\n";
      sInterface += "\treturn 0;\n";
      sInterface += "}\n";
      sInterface += "\n";
      AddSrcCpp(sInterface, 0);
      // The C# driver repeats the C++ call sequence step for step. Its output is the one listed on
      // the final results page.
      sInterface = "\n";
      sInterface += "using System;\n";
      sInterface += "using System.Collections.Generic;\n";
      sInterface += "using System.Linq;\n";
      sInterface += "using System.Text;\n";
      sInterface += "\n";
      sInterface += "using Patterns;\n";
      sInterface += "\n";
      // The sample program gets its own namespace and pulls in Patterns through a using directive,
      // so the class names appear unqualified in Main.
      sInterface += "namespace App_Memento\n";
      sInterface += "{\n";
      sInterface += "\tclass Program\n";
      sInterface += "\t{\n";
      sInterface += "\t\tstatic void Main(string[] args)\n";
      sInterface += "\t\t{\n";
      sInterface += "\t\t\toriginator oOriginator;\n";
      sInterface += "\n";
      sInterface += "\t\t\toOriginator = new originator();\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Call Originator to check current state\n";
      sInterface += "\t\t\toOriginator.debugState();\n";
      sInterface += "\n";
      sInterface += "\t\t\tmemento savedState;\n";
      sInterface += "\t\t\t// Tells Originator to save its state and return the Memento\n";
      sInterface += "\t\t\tsavedState = oOriginator.getCurrentState();\n";
      sInterface += "\t\t\t// Call Originator to check current state, no change from before\n";
      sInterface += "\t\t\toOriginator.debugState();\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Call Originator so that it changes its state\n";
      sInterface += "\t\t\toOriginator.doSomeWork();\n";
      sInterface += "\t\t\t// Call Originator to check current state, see the change from before\n";
      sInterface += "\t\t\toOriginator.debugState();\n";
      sInterface += "\n";
      sInterface += "\t\t\toOriginator.setNewState(savedState, false);\n";
      sInterface += "\t\t\t// Call Originator to check current state, see the original state when saved\n";
      sInterface += "\t\t\toOriginator.debugState();\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Delete a previously saved state, unused or kept around by the caller\n";
      sInterface += "\t\t\toOriginator.deleteSavedState(savedState);\n";
      sInterface += "\n";
      sInterface += "\t\t\t// Wait for user to signal they are done\n";
      sInterface += "\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n";
      sInterface += "\t\t\tConsole.ReadKey();\n";
      sInterface += "\t\t}\n";
      sInterface += "\t}\n";
      sInterface += "}\n";
      sInterface += "\n";
      sInterface += "// ==========================================\n";
      // Last call on the last explain page. After DoneExplainPage, MakeExplainPages returns to the
      // constructor.
      AddSrcCSharp(sInterface, 0);
      DoneExplainPage();
    } // MakeExplainPages


    /// <summary>
    /// Builds the walkthrough as six work pages. Five follow the driver's call sequence in order,
    /// and the last lists the expected console output. Each page is bracketed by CreateWorkPage and
    /// DoneWorkPage.
    /// </summary>
    private void MakeWatchPages()
    {
      // Reset before the first work page, mirroring the reset of the explain counter in
      // MakeExplainPages.
      _iNumWatchSteps = 0;

      // Step 1 covers construction and the first debugState, which reports the initial 1 and
      // false.
      CreateWorkPage();
      string sWork = "WATCHING IT WORK - Checking the result.\n" +
                        "\n" +
        "Create the originator object.  Then call the 'debugState' function of the object to see what it's current state is.\n";
      AddDescr1(sWork);
      AddCodeCpp("...");
      AddCodeCpp("originator\t*oOriginator;");
      AddCodeCpp("oOriginator = new originator();");
      AddCodeCpp(" ");
      AddCodeCpp("// Call Originator to check current state");
      AddCodeCpp("oOriginator->debugState();");
      AddCodeCSharp("originator\toOriginator;");
      AddCodeCSharp("oOriginator = new originator();");
      AddCodeCSharp(" ");
      AddCodeCSharp("// Call Originator to check current state");
      AddCodeCSharp("oOriginator.debugState();");
      AddCodeCpp("...");
      DoneWorkPage();

      // Step 2 captures the state into a memento, then checks with debugState that saving changed
      // nothing.
      CreateWorkPage();
      sWork = "WATCHING IT WORK - step 2\n" +
          "\n" +
          "Issue the getCurrentState call in the originator. " +
            "This will capture it's current state and return the memento to us.\n" +
          "\n" +
          "Call 'debugState' to verify that the objects state has not changed.\n";
      AddDescr1(sWork);
      AddCodeCpp("...");
      AddCodeCpp("memento   *savedState;");
      AddCodeCpp("// Tells Originator to save its state and return the Memento");
      AddCodeCpp("savedState = oOriginator->getCurrentState();");
      AddCodeCpp("// Call Originator to check current state, no change from before");
      AddCodeCpp("oOriginator->debugState();");
      AddCodeCSharp("memento   savedState;");
      AddCodeCSharp("// Tells Originator to save its state and return the Memento");
      AddCodeCSharp("savedState = oOriginator.getCurrentState();");
      AddCodeCSharp("// Call Originator to check current state, no change from before");
      AddCodeCSharp("oOriginator.debugState();");
      AddCodeCSharp("...");
      DoneWorkPage();

      // Step 3 calls doSomeWork, after which debugState should report 99 and true.
      CreateWorkPage();
      sWork = "WATCHING IT WORK - step 3\n" +
          "\n" +
          "Issue the doSomeWork call in the originator, this will change it's state.\n" +
          "\n" +
          "Call 'debugState' to verify that the objects state has indeed changed.\n";
      AddDescr1(sWork);
      AddCodeCpp("...");
      AddCodeCpp("// Call Originator so that it changes it state");
      AddCodeCpp("oOriginator->doSomeWork();");
      AddCodeCpp("...");
      AddCodeCpp("// Call Originator to check current state, see the change from before");
      AddCodeCpp("oOriginator->debugState();");
      AddCodeCSharp("// Call Originator so that it changes it state");
      AddCodeCSharp("oOriginator.doSomeWork();");
      AddCodeCSharp("...");
      AddCodeCSharp("// Call Originator to check current state, see the change from before");
      AddCodeCSharp("oOriginator.debugState();");
      AddCodeCSharp("...");
      DoneWorkPage();

      // Step 4 restores from the saved memento with bDelete false. debugState should again show 1
      // and false.
      CreateWorkPage();
      sWork = "WATCHING IT WORK - step 4\n" +
          "\n" +
          "Issue the setNewState call to the originator, we will pass in the previously saved state.\n";
      AddDescr1(sWork);
      AddCodeCpp("...");
      AddCodeCpp("// Sets the Originator to a previously saved state");
      AddCodeCpp("// Optionally delete the state after set or not");
      AddCodeCpp("oOriginator->setNewState(savedState, false);");
      AddCodeCpp("...");
      AddCodeCpp("// Call Originator to check current state, see the origional state when saved");
      AddCodeCpp("oOriginator->debugState();");
      AddCodeCSharp("oOriginator.setNewState(savedState, false);");
      AddCodeCSharp("...");
      AddCodeCSharp("// Call Originator to check current state, see the origional state when saved");
      AddCodeCSharp("oOriginator.debugState();");
      AddCodeCSharp("...");
      DoneWorkPage();

      // Step 5 releases the memento through the originator, because only the originator knows the
      // record's layout and how to free it.
      CreateWorkPage();
      sWork = "WATCHING IT WORK - step 5\n" +
        "\n" +
        "Delete the save state, we are exiting the application and do not need it anymore.\n" +
        "\n" +
        "Only the originator knows how to delete it and what it is. It could have multiple pointers in it, or anything else.\n";
      AddDescr1(sWork);
      AddCodeCpp("...");
      AddCodeCpp("// Deletes a previously saved state, unused or kept around by the caller");
      AddCodeCpp("oOriginator->deleteSavedState(savedState);");
      AddCodeCSharp("oOriginator.deleteSavedState(savedState);");
      AddCodeCSharp("...");
      DoneWorkPage();

      // The final page lists console lines in the order the C# driver prints them. It matches the
      // C# sample and not the C++ one, which prints no StateRec line and shows the bool as 0 or 1.
      CreateWorkPage();
      sWork = "WATCHING IT WORK - results\n";
      sWork += "\n";
      sWork += "originator constructor called, default state initialized\n";
      // False and True come from bool.ToString in the C# sample's debugState.
      sWork += "originator.debugState called, internal state is 1 and False\n";
      sWork += "originator.getCurrentState called, internal state is 1 and False\n";
      sWork += "memento constructor called\n";
      // 1001 is the originator's kID, stamped by getCurrentState before the record is created.
      sWork += "memento.setSig called with 1001\n";
      // The StateRec constructor line comes after setSig and before saveState, which matches the
      // statement order inside getCurrentState.
      sWork += "StateRec constructor called\n";
      sWork += "memento.saveState called\n";
      sWork += "originator.debugState called, internal state is 1 and False\n";
      sWork += "originator.doSomeWork called, changing objects state\n";
      sWork += "originator.debugState called, internal state is 99 and True\n";
      sWork += "originator.setNewState called\n";
      // From here to the "new state" line everything comes from setNewState: the signature read,
      // the record read, then the before and after values.
      sWork += "memento.getSig called, returning 1001\n";
      sWork += "memento.getSavedState called\n";
      sWork += "originator.getCurrentState previous state is 99 and True\n";
      sWork += "originator.getCurrentState new state is 1 and False\n";
      sWork += "originator.debugState called, internal state is 1 and False\n";
      // deleteSavedState prints its own line and then reads the record once, with no signature
      // read, which is why only getSavedState follows it.
      sWork += "originator.deleteSavedState called\n";
      sWork += "memento.getSavedState called\n";
      sWork += "\n";
      sWork += "Press an key to quit...\n";
      sWork += "\n";
      // The whole results list goes in as a single description on this last work page, with no
      // code snippets.
      AddDescr1(sWork);
      DoneWorkPage();
    }
  }
}
