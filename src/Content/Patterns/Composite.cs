/*
 * Builds the Composite pattern lesson as data. The constructor sets the title, tooltip, text and
 * picture fields, runs MakeExplainPages and then MakeWatchPages, and last totals _NumOfSteps from
 * the counters those two reset. Each page is opened by CreateExplainPage or CreateWorkPage, filled
 * with AddDescr1 text, one-line AddCodeCpp/AddCodeCSharp excerpts and full AddSrcCpp/AddSrcCSharp
 * sources, and closed by the matching Done call. The full sources are string literals for a
 * component base class, a word-holding leaf, a composite that forwards print to its children, and
 * a small main program whose C# console output the final watch page repeats.
 */
using System;

namespace PatternExpert.Content.Patterns
{
  /// <summary>
  /// Declares no fields of its own; all of its work is done once, in the constructor, by filling
  /// inherited fields and pages.
  /// </summary>
  class Composite : PatternBase
  {
    /// <summary>
    /// The order inside matters: the text fields are independent, but the step total must come
    /// after both page builders, because it reads the counters they reset and fill.
    /// </summary>
    public Composite()
    {
      // Note setup
      _Header = "Composite";
      // Carries the same sentence as _phrase below, so a wording change to one should be made in
      // the other to keep tooltip and page text matching.
      _ToolTip = "Pattern: Composite - Group objects inside each other, or standalone as a leaf to a tree of objects.";

      // HTML content
      _title    = "Composite";
      _what     = "Composite - Nested object tree.";
      _phrase   = "Group objects inside each other, or standalone as a leaf to a tree of objects.";
      // The \n\n pairs give the blank lines between paragraphs; the literal begins with a tab
      // character, which is kept as part of the text.
      _why      = "	Composite allows for arbitrary grouping of small parts into larger parts.\n\nThis works well for any 'tree' type organization of objects. It is also very useful for anything that wants to treat a single object exactly the same as it treats an object that is really a group of other objects.\n\nIn this case, the calling program does not care. All the objects look the same to it.\n\nA word processor may use an object to define each character. It could group the characters into words and the words into sentences. When it wants to display a line could back down to words.  In some cases, it may also back farther down to the characters.";
      // Comes from the project's generated resources class, so renaming the image resource means
      // renaming this property reference too.
      _Picture  = PatternExpert.Properties.Resources.Composite;

      // Pattern content in the form of pages with content
      MakeExplainPages();

      // Pattern content in the form of pages with code that people can walk though in the debugger
      MakeWatchPages();

      // Final work on how many pages we have
      _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
    }


    // Explain, a little page at a time
    void MakeExplainPages()
    {
      // Reset before any page is made, so whatever count this method ends with belongs only to the
      // explain pages created below.
      _iNumExplainSteps = 0;

      // First explain page: introduces the component base class, with a description, short
      // excerpts and then the full C++ and C# sources.
      CreateExplainPage();

      AddClass("component");

      // CodeFmt1 is reused later for the text-only page about leaf defaults, so edits here affect
      // only this page's wording, not that later one.
      string CodeFmt1 = "First we create the base class that will be used for the 'composite' pattern.\n\nIt has abstract methods for adding other objects to itself, 'composite'.\nThese will be used for a 'composite' object and unused if the object is not a composite.\n\nNote that a 'leaf' will not override most of these methods since it will not contain other leafs or composites.\n";
      AddDescr1(CodeFmt1);
      // Each AddCodeCpp call passes one line of excerpt; the full, compilable C++ version of the
      // same class follows in Fmt1.
      AddCodeCpp(@"  virtual bool add(component *comp) = 0;  // Add to a composite");
      AddCodeCpp(@"  virtual component *get(int index) = 0;  // Get an indexed child");
      AddCodeCpp(@"private:");
      AddCodeCpp(@"  component *parent;   // Parent, in case we are in a composite");

      // C# excerpts mirror the C++ ones; the "..." inside the strings is the text shown in place
      // of the method bodies.
      AddCodeCSharp(@"  public virtual bool add(component comp) ...  // Add to a composite");
      AddCodeCSharp(@"  public virtual component get(int index) ...  // Get an indexed child");
      AddCodeCSharp(@"private component  parent;   // Parent, in case we are in a composite");


      // Header comment block for the component sources; it is concatenated into both the C++
      // header part and the C++ implementation part of Fmt1 and into the C# source. It is
      // reassigned for leaf and composite later; since concatenation reads the value at that
      // moment, those reassignments leave the strings already built here unchanged.
      string Descr = "// Pattern: Composite\n" +
                     "// Object: component\n" +
                     "// Purpose: Base class for leaf and composite\n" +
                     "// Relationships: Base class, so none.\n" +
                     "// Methods:\n" +
                     "//     add - Add a component to itself, when a composite\n" +
                     "//     remove - remove a component from itself, when a composite\n" +
                     "//     getNumChildren - See how many we contain, when a composite\n" +
                     "//     get - Get a specific component added to us, when a composite\n" +
                     "//     print - Sample method to show how composite works\n";


      // C++ header and implementation in one string, separated by a row of equals signs. Inside
      // printf texts, \\n puts a backslash-n into the generated source so the C++ compiler sees a
      // newline escape, and \" gives a literal quote. The sample base methods print a trace line
      // and return false, 0 or NULL: these are the "not a container" defaults that leaf inherits.
      string Fmt1 = "\n#pragma once\n" +
                    "// File: component.h\n" +
                    Descr +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "class component\n" +
                    "{\n" +
                    "public:\n" +
                    "	component(void);\n" +
                    "	component(char *componentName);\n" +
                    "	~component(void);\n" +
                    "\n" +
                    "	// Add a component, to a composite\n" +
                    "	// returns True of added, false if error\n" +
                    "	virtual bool add(component *comp);\n" +
                    "\n" +
                    "	// Remove a component, from a composite\n" +
                    "	// returns True of removed, false if error\n" +
                    "	virtual bool remove(component *comp);\n" +
                    "\n" +
                    "	// Get number of children, for a composite\n" +
                    "	virtual int getNumChildren(void);\n" +
                    "\n" +
                    "	// Get an indexed child, for a composite\n" +
                    "	virtual component *get(int index);\n" +
                    "\n" +
                    "	// Perform some general operation\n" +
                    "	virtual void print(void);\n" +
                    "\n" +
                    "private:\n" +
                    "	component *parent; // Parent, in case we are in a composite\n" +
                    "	char name[20]; // For debug messages\n" +
                    "};\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" +
                    "\n" +
                    "#include <stdio.h>\n" +
                    "#include <string.h>\n" +
                    "#include \"component.h\"\n" +
                    "\n" +
                    "// File: component.cpp\n" +
                    Descr +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "component::component(void)\n" +
                    "{\n" +
                    "	printf(\"component constructor called\\n\");\n" +
                    "	parent = NULL;\n" +
                    "	name[0] = 0;\n" +
                    "}\n" +
                    "\n" +
                    "component::component(char *componentName)\n" +
                    "{\n" +
                    "	printf(\"component constructor called\\n\");\n" +
                    "	parent = NULL;\n" +
                    "	strcpy(name,componentName);\n" +
                    "}\n" +
                    "\n" +
                    "component::~component(void)\n" +
                    "{\n" +
                    "	printf(\"component destructor called\\n\");\n" +
                    "}\n" +
                    "\n" +
                    "// Add a component, to a composite\n" +
                    "// returns True of added, false if error\n" +
                    "bool component::add(component *comp)\n" +
                    "{\n" +
                    "	printf(\"component.add called\\n\");\n" +
                    "	return false;\n" +
                    "}\n" +
                    "\n" +
                    "// Remove a component, from a composite\n" +
                    "// returns True of removed, false if error\n" +
                    "bool component::remove(component *comp)\n" +
                    "{\n" +
                    "	printf(\"component.remove called\\n\");\n" +
                    "	return false;\n" +
                    "}\n" +
                    "\n" +
                    "// Get number of children, for a composite\n" +
                    "int component::getNumChildren(void)\n" +
                    "{\n" +
                    "	printf(\"component.getNumChildren called\\n\");\n" +
                    "	return 0;\n" +
                    "}\n" +
                    "\n" +
                    "// Get an indexed child, for a composite\n" +
                    "component *component::get(int index)\n" +
                    "{\n" +
                    "	printf(\"component.get called\\n\");\n" +
                    "	return NULL;\n" +
                    "}\n" +
                    "\n" +
                    "// Perform some general operation\n" +
                    "void component::print(void)\n" +
                    "{\n" +
                    "	printf(\"component.print called\\n\");\n" +
                    "}\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" ;
      // The C++ source goes on the same page as the C# source added below; both belong to the page
      // opened by the CreateExplainPage above.
      AddSrcCpp(Fmt1, 0);

      // C# counterpart of Fmt1: the parameterless constructor sets name to "???", and each
      // container method prints a trace and returns false, 0 or null. name is public, which lets
      // leaf assign it and lets composite.add print it for any child.
      string CSfmt = "using System;\n" +
                     "\n" +
                     "// File: component.cs\n" +
                     Descr +
                     "\n" +
                     "namespace Patterns\n" +
                     "{\n" +
                     "\n" +
                     "	public class component\n" +
                     "	{\n" +
                     "		public component()\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component constructor called\");\n" +
                     "			parent = null;\n" +
                     "			name = \"???\";\n" +
                     "		}\n" +
                     "\n" +
                     "		public component(string compName)\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component constructor called, '\" + compName + \"'\");\n" +
                     "			parent = null;\n" +
                     "			name = compName;\n" +
                     "		}\n" +
                     "\n" +
                     "		// Add a component, to a composite\n" +
                     "		// returns True of added, false if error\n" +
                     "		public virtual bool add(component comp)\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component.add called\");\n" +
                     "			return false;\n" +
                     "		}\n" +
                     "\n" +
                     "		// Remove a component, from a composite\n" +
                     "		// returns True of removed, false if error\n" +
                     "		public virtual bool remove(component comp)\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component.remove called\");\n" +
                     "			return false;\n" +
                     "		}\n" +
                     "\n" +
                     "		// Get number of children, for a composite\n" +
                     "		public virtual int getNumChildren()\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component.getNumChildren called\");\n" +
                     "			return 0;\n" +
                     "		}\n" +
                     "\n" +
                     "		// Get an indexed child, for a composite\n" +
                     "		public virtual component get(int index)\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component.get called\");\n" +
                     "			return null;\n" +
                     "		}\n" +
                     "\n" +
                     "		// Perform some general operation\n" +
                     "		public virtual void print()\n" +
                     "		{\n" +
                     "			Console.WriteLine(\"component.print called\");\n" +
                     "		}\n" +
                     "\n" +
                     "		private component parent; // Parent, in case we are in a composite\n" +
                     "		public string name; // for debug messages\n" +
                     "	}\n" +
                     "}\n" +
                     "\n" +                   
                     "// ==========================================\n" ;
      // Completes the component page content before it is closed.
      AddSrcCSharp(CSfmt, 0);

      // Closes the component page; the next CreateExplainPage starts the leaf page, so content
      // added after this line lands there.
      DoneExplainPage();


      CreateExplainPage();

      AddSubClass("leaf", "component", "");

      // Text for the leaf page; it explains that leaf holds the real data and is what a call
      // reaches at the bottom of the tree.
      string CodeFmt2 = "Now we add the 'leaf' class.\n\nIt is derived from the 'component' base class.\n\nThis is the class that contains the real information for the object. It is the object that the caller will recurse down to, though other objects that are 'composite' containers.\n";
      AddDescr1(CodeFmt2);
      // C++ excerpt lines for the leaf declaration; braces are added as separate lines, so the
      // shown fragment stays open, matching the style of the other excerpts.
      AddCodeCpp(@"class leaf : public component");
      AddCodeCpp(@"{");
      AddCodeCpp(@"public:");
      AddCodeCpp(@"  leaf(void);");
      AddCodeCpp(@"  ~leaf(void);");
      // C# excerpt shows the name-taking constructor, the only leaf constructor in the C# sample
      // below.
      AddCodeCSharp(@"public class leaf : component");
      AddCodeCSharp(@"{");
      AddCodeCSharp(@"   public leaf(string compName) ...");


      // Reassigned for leaf; used in both parts of Fmt2 and in the leaf C# source, so the leaf
      // header text appears three times in total.
      Descr = "// Pattern: Composite\n" +
                     "// Object: leaf\n" +
                     "// Purpose: leaf class, not a container, does the work.\n" +
                     "// Relationships: Derived from 'component'.\n" +
                     "// Methods:\n" +
                     "//     print - Sample method to show how composite works \n" +
                     "//     setWord - Sample method to contain object specific data \n" +
                     "//     getWord - Sample method to get object specific data \n";

      // C++ leaf overrides only print and adds setWord/getWord, so add, remove, getNumChildren and
      // get fall back to component's defaults. The named constructor and setWord first build their
      // trace message in the local str buffer with strcpy and strcat, then print it; setWord
      // stores the word in mword, which print later shows.
      string Fmt2 = "\n#include <stdio.h>\n" +
                    "\n// File: leaf.h\n" +
                    Descr +
                    "\n#include \"component.h\"\n" +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "class leaf : public component\n" +
                    "{\n" +
                    "public:\n" +
                    "	leaf(void);\n" +
                    "	leaf(char *leafName);\n" +
                    "	~leaf(void);\n" +
                    "\n" +
                    "	// Perform some general operation\n" +
                    "	void print(void);\n" +
                    "\n" +
                    "	// Added specific to a leaf\n" +
                    "\n" +
                    "	void setWord(char *theWord);\n" +
                    "\n" +
                    "	char *getWord(void);\n" +
                    "\n" +
                    "private:\n" +
                    "	char	mword[20];\n" +
                    "	char name[20];\n" +
                    "};\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" +
                    "\n" +
                    "#include <stdio.h>\n" +
                    "#include <string.h>\n" +
                    "\n" +
                    "// File: leaf.cpp\n" +
                    Descr + 
                    "\n" +
                    "#include \"leaf.h\"\n" +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "leaf::leaf(void)\n" +
                    "{\n" +
                    "	printf(\"leaf constructor called\\n\");\n" +
                    "	name[0] = 0;\n" +
                    "}\n" +
                    "\n" +
                    "leaf::leaf(char *leafName)\n" +
                    "{\n" +
                    "	char str[100];\n" +
                    "	strcpy(str,\"leaf constructor called, '\");\n" +
                    "	strcat(str,leafName);\n" +
                    "	strcat(str,\"'\\n\");\n" +
                    "	printf(str);\n" +
                    "	strcpy(name,leafName);\n" +
                    "}\n" +
                    "\n" +
                    "leaf::~leaf(void)\n" +
                    "{\n" +
                    "	printf(\"leaf destructor called\\n\");\n" +
                    "}\n" +
                    "\n" +
                    "void leaf::setWord(char *theWord)\n" +
                    "{\n" +
                    "	char str[100];\n" +
                    "	strcpy(str,\"leaf setWord called, '\");\n" +
                    "	strcat(str,theWord);\n" +
                    "	strcat(str,\"'\\n\");\n" +
                    "	printf(str);\n" +
                    "	strcpy(mword,theWord);\n" +
                    "}\n" +
                    "\n" +
                    "char *leaf::getWord(void)\n" +
                    "{\n" +
                    "	printf(\"leaf getWord called\\n\");\n" +
                    "	return mword;\n" +
                    "}\n" +
                    "\n" +
                    "// Perform some general operation\n" +
                    "void leaf::print(void)\n" +
                    "{\n" +
                    "	char str[100];\n" +
                    "	strcpy(str,\"leaf print called, '\");\n" +
                    "	strcat(str,mword);\n" +
                    "	strcat(str,\"'\\n\");\n" +
                    "	printf(str);\n" +
                    "}\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" ;
      // Adds the C++ leaf source to the leaf page.
      AddSrcCpp(Fmt2, 0);
    
      // C# leaf: its constructor runs the parameterless component constructor first, which prints
      // "component constructor called" and sets name to "???", then the leaf body prints its own
      // line and overwrites name with compName. add is overridden only to return false without
      // printing; remove, getNumChildren and get keep the base behaviour.
      CSfmt = "\nusing System;\n" +
              "\n" +
              "// File: leaf.cs\n" +
              Descr +
              "\n" +
              "namespace Patterns\n" +
              "{\n" +
              "\n" +
              "	public class leaf : component\n" +
              "	{\n" +
              "		public leaf(string compName)\n" +
              "		{\n" +
              "			Console.WriteLine(\"leaf constructor called, '\" + compName + \"'\");\n" +
              "			name = compName;\n" +
              "		}\n" +
              "\n" +
              "		// Add a component, to a composite\n" +
              "		// returns True of added, false if error\n" +
              "		public override bool add(component comp) \n" +
              "		{ \n" +
              "			return false; \n" +
              "		}\n" +
              "\n" +
              "		// leaf uses a lot of defaults in 'component' and does not\n" +
              "		// override the method if the default matches what it needs\n" +
              "\n" +
              "		// Perform some general operation\n" +
              "		public override void print()\n" +
              "		{\n" +
              "			Console.WriteLine(\"leaf.print called, '\" + mword + \"'\");\n" +
              "		}\n" +
              "\n" +
              "		// Added specific to a Leaf\n" +
              "\n" +
              "		public void setWord(string theWord)\n" +
              "		{\n" +
              "			Console.WriteLine(\"leaf.setWord called with '\" + theWord + \"'\");\n" +
              "			mword = theWord;\n" +
              "		}\n" +
              "\n" +
              "		public string getWord()\n" +
              "		{\n" +
              "			Console.WriteLine(\"leaf.getWord called, returns '\" + mword + \"'\");\n" +
              "			return mword;\n" +
              "		}\n" +
              "\n" +
              "		private  string	mword;\n" +
              "	}\n" +
              "}\n" +
              "\n" +                   
              "// ==========================================\n" ;
      // Adds the C# leaf source, so both languages appear on the leaf page.
      AddSrcCSharp(CSfmt, 0);

      // Closes the leaf page.
      DoneExplainPage();

      // Text-only page: no excerpt or source calls are made before it is closed.
      CreateExplainPage();

      // Reuses the CodeFmt1 variable for new text; the earlier AddDescr1 call already received the
      // old value, so the component page is not affected.
      CodeFmt1 = "For all of the 'composite' type methods, the calls to a 'leaf' return errors or nulls.\n\nRemember that this is a 'leaf' class and does not contain other 'leafs'.\n\nAll of the base class, 'component', methods that have to do with containing other objects are left defaulted as the base class defines them for a 'leaf'. The base class defines them as not able to contain other components.\n\nNext you will see the 'composite' class, and since it does contain other components, it overrides these methods so it can contain other components.\n";
      AddDescr1(CodeFmt1);

      DoneExplainPage();

      // Page for the composite class, built the same way as the component and leaf pages.
      CreateExplainPage();

      AddSubClass("composite", "component", "");

      // Text for the composite page; the following excerpts show only the class head and
      // constructor.
      string CodeFmt3 = "Now we add in the 'composite' class.\n\nIt is derived from the 'component' class just like the 'leaf' class was.\n\nThe difference is that the 'component' calls do not return errors, they contain all the working code to contain other composites or leafs.\n";
      AddDescr1(CodeFmt3);
      AddCodeCpp(@"class composite : public component");
      AddCodeCpp(@"{");
      AddCodeCpp(@"public:");
      AddCodeCpp(@"  composite(void);");
      AddCodeCpp(@"  ~composite(void);");
      AddCodeCSharp(@"public class composite : component");
      AddCodeCSharp(@"{");
      AddCodeCSharp(@"   public composite(string compName) ...");

      // Reassigned for composite and used in both halves of Fmt3 and in the C# source below.
      Descr = "// Pattern: Composite\n" +
                     "// Object: composite\n" +
                     "// Purpose: composite class, only contains other composite and \n" +
                     "//    leaf. No work done in this class except as a container.\n" +
                     "// Relationships: Derived from 'component'.\n" +
                     "// Methods:\n" +
                     "//     add - Add a component to itself, being a composite\n" +
                     "//     remove - remove a component from itself, being a composite\n" +
                     "//     getNumChildren - See how many we contain, being a composite\n" +
                     "//     get - Get a specific component added to us, being a composite\n" +
                     "//     print - Sample method to show how composite works\n";

      // C++ composite keeps children in a singly linked list of ChildRec records, with
      // miNumChildren as its count. add mallocs a record (returning false if malloc returns 0) and
      // appends at the tail so print order equals add order. Example: adding w1 then w2 sets mList
      // to w1 and the count to 1, then the tail walk takes zero steps, links w2 and makes the
      // count 2.
      string Fmt3 = "\n#pragma once\n" +
                    "#include \"component.h\"\n" +
                    "\n// File: composite.h\n" +
                    Descr +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "class composite : public component\n" +
                    "{\n" +
                    "public:\n" +
                    "	composite(void);\n" +
                    "	composite(char *compositeName);\n" +
                    "	~composite(void);\n" +
                    "\n" +
                    "	// Add a component, to a composite\n" +
                    "	// returns True of added, false if error\n" +
                    "	bool add(component *comp);\n" +
                    "\n" +
                    "	// Remove a component, from a composite\n" +
                    "	// returns True of removed, false if error\n" +
                    "	bool remove(component *comp);\n" +
                    "\n" +
                    "	// Get number of children, for a composite\n" +
                    "	int getNumChildren(void);\n" +
                    "\n" +
                    "	// Get an indexed child, for a composite\n" +
                    "	component *get(int index);\n" +
                    "\n" +
                    "	// Perform some general operation\n" +
                    "	void print(void);\n" +
                    "\n" +
                    "private:\n" +
                    "	int		miNumChildren;\n" +
                    "\n" +
                    "	typedef struct ChildRec\n" +
                    "	{\n" +
                    "		component *child;\n" +
                    "		ChildRec *next;\n" +
                    "	} ChildRec;\n" +
                    "\n" +
                    "	ChildRec *mList;\n" +
                    "	char name[20];\n" +
                    "};\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" +
                    "\n" +
                    "#include <stdio.h>\n" +
                    "#include <stdlib.h>\n" +
                    "#include <string.h>\n" +
                    "#include \"composite.h\"\n" +
                    "\n" +
                    "// File: composite.cpp\n" +
                    Descr +
                    "\n" +
                    "namespace Patterns\n" +
                    "{\n" +
                    "\n" +
                    "composite::composite(void)\n" +
                    "{\n" +
                    "	printf(\"composite constructor called\\n\");\n" +
                    "	miNumChildren = 0;		// No children yet\n" +
                    "	mList = 0;				// No list yet\n" +
                    "	name[0] = 0;\n" +
                    "}\n" +
                    "\n" +
                    "composite::composite(char *compositeName)\n" +
                    "{\n" +
                    "	char str[100];\n" +
                    "	strcpy(str,\"composite constructor called, '\");\n" +
                    "	strcat(str,compositeName);\n" +
                    "	strcat(str,\"'\\n\");\n" +
                    "	printf(str);\n" +
                    "	miNumChildren = 0;		// No children yet\n" +
                    "	mList = 0;				// No list yet\n" +
                    "	strcpy(name,compositeName);\n" +
                    "}\n" +
                    "\n" +
                    "composite::~composite(void)\n" +
                    "{\n" +
                    "	ChildRec	*wk;\n" +
                    "\n" +
                    "	printf(\"composite destructor called\\n\");\n" +
                    "	// Delete list of component\n" +
                    "	while (mList != 0)\n" +
                    "	{\n" +
                    "		wk = mList;			// Get record\n" +
                    "		mList = wk->next;		// unlink from list\n" +
                    "	#if 0\t// Do not delete composite children in this implemention\n" +
                    "		delete wk->child;		// Delete object\n" +
                    "	#endif\n" +
                    "		free(wk);				// Free up record\n" +
                    "	}\n" +
                    "}\n" +
                    "\n" +
                    "// Add a component, to a composite\n" +
                    "// returns True of added, false if error\n" +
                    "bool composite::add(component *comp)\n" +
                    "{\n" +
                    "	ChildRec	*wk;\n" +
                    "\n" +
                    "	printf(\"composite add called\\n\");\n" +
                    "	wk = (ChildRec *)malloc(sizeof(ChildRec));\n" +
                    "	if (wk == 0)\n" +
                    "		return false;\n" +
                    "	wk->child = comp;\n" +
                    "	if (mList == 0)\n" +
                    "	{\n" +
                    "		// Add to start of the list\n" +
                    "		wk->next = 0;\n" +
                    "		mList = wk;\n" +
                    "		miNumChildren = 1;\n" +
                    "	}\n" +
                    "	else\n" +
                    "	{\n" +
                    "		ChildRec	*list;\n" +
                    "		// Add to the end of the list, - order counts - \n" +
                    "		list = mList;\n" +
                    "		while (list->next != 0)\n" +
                    "		{\n" +
                    "			list = list->next;\n" +
                    "		}\n" +
                    "\n" +
                    "		wk->next = 0;\n" +
                    "		list->next = wk;\n" +
                    "		miNumChildren++;\n" +
                    "	}\n" +
                    "	return true;\n" +
                    "}\n" +
                    "\n" +
                    "// Remove a component, from a composite\n" +
                    "// returns True of removed, false if error\n" +
                    "bool composite::remove(component *comp)\n" +
                    "{\n" +
                    "	printf(\"composite remove called\\n\");\n" +
                    "	return false;\n" +
                    "}\n" +
                    "\n" +
                    "// Get number of children, for a composite\n" +
                    "int composite::getNumChildren(void)\n" +
                    "{\n" +
                    "	printf(\"composite getNumChildren called\\n\");\n" +
                    "	return miNumChildren;\n" +
                    "}\n" +
                    "\n" +
                    "// Get an indexed child, for a composite\n" +
                    "component *composite::get(int index)\n" +
                    "{\n" +
                    "	ChildRec	*list;\n" +
                    "	int iIndex = 0;\n" +
                    "\n" +
                    "	printf(\"composite get called\\n\");\n" +
                    "	// See if index is out of range\n" +
                    "	if (index >= miNumChildren)\n" +
                    "		return 0;\n" +
                    "\n" +
                    "	list = mList;\n" +
                    "	while ((iIndex < index) && (list->next != 0))\n" +
                    "	{\n" +
                    "		iIndex++;\n" +
                    "		list = list->next;\n" +
                    "	}\n" +
                    "\n" +
                    "	return list->child;\n" +
                    "}\n" +
                    "\n" +
                    "// Perform some general operation\n" +
                    "void composite::print(void)\n" +
                    "{\n" +
                    "	ChildRec	*wk;\n" +
                    "\n" +
                    "	printf(\"composite print called\\n\");\n" +
                    "	wk = mList;\n" +
                    "	while (wk != 0)\n" +
                    "	{\n" +
                    "		wk->child->print();	// Perform operation\n" +
                    "		wk = wk->next;		// go to next in the list\n" +
                    "	}\n" +
                    "	printf(\"composite print end\\n\");\n" +
                    "}\n" +
                    "\n" +
                    "} // namespace Patterns\n" +                   
                    "\n" +                   
                    "// ==========================================\n" ;
      // In Fmt3, get returns 0 for an index at or above the count; otherwise it steps through the
      // list, so index 1 takes one step and returns w2. print calls each child's virtual print, so
      // a nested composite repeats the walk for its own children. The destructor frees only the
      // records: the #if 0 block keeps children alive, leaving them to the caller.
      AddSrcCpp(Fmt3, 0);
    
      // C# composite keeps children in an ArrayList, which needs System.Collections. add appends,
      // so print order follows add order. remove uses ArrayList.Remove, which takes out the first
      // equal entry (reference equality here, as component does not override Equals) and does
      // nothing if none is found; it returns true either way. getNumChildren returns mList.Count.
      CSfmt = "\nusing System;\n" +
              "using System.Collections;\n" +
              "\n" +
              "// File: composite.cs\n" +
              Descr +
              "\n" +
              "namespace Patterns\n" +
              "{\n" +
              "\n" +
              "	public class composite : component\n" +
              "	{\n" +
              "		public composite(string compName)\n" +
              "		{\n" +
              "			Console.WriteLine(\"composite constructor called, '\" + compName + \"'\");\n" +
              "			mList = new ArrayList();\n" +
              "			miNumChildren = 0;		// No children yet\n" +
              "			name = compName;\n" +
              "		}\n" +
              "\n" +
              "		// Add a component, to a composite\n" +
              "		// returns True of added, false if error\n" +
              "		public override bool add(component comp)\n" +
              "		{\n" +
              "			Console.WriteLine(\"composite.add called with \" + comp.ToString()\n" +
              "				+ \" '\" + comp.name + \"'\");\n" +
              "			mList.Add(comp);\n" +
              "			return true;\n" +
              "		}\n" +
              "\n" +
              "		// Remove a component, from a composite\n" +
              "		// returns True of removed, false if error\n" +
              "		public override bool remove(component comp)\n" +
              "		{\n" +
              "			Console.WriteLine(\"composite.remove called with \" + comp.ToString()\n" +
              "				+ \" '\" + comp.name + \"'\");\n" +
              "			mList.Remove(comp);\n" +
              "			return true;\n" +
              "		}\n" +
              "\n" +
              "		// Get number of children, for a composite\n" +
              "		public override int getNumChildren()\n" +
              "		{\n" +
              "			Console.WriteLine(\"composite.getNumChildren called\");\n" +
              "			return mList.Count;\n" +
              "		}\n" +
              "\n" +
              "		// Get an indexed child, for a composite\n" +
              "		public override component get(int index)\n" +
              "		{\n" +
              "			Console.WriteLine(\"composite.get called\");\n" +
              "			return (component)mList[index];\n" +
              "		}\n" +
              "\n" +
              "		// Perform some general operation\n" +
              "		public override void print()\n" +
              "		{\n" +
              "			int i;\n" +
              "			component  comp;\n" +
              "			Console.WriteLine(\"composite.print called\");\n" +
              "			for (i = 0; i < mList.Count; i++)\n" +
              "			{\n" +
              "				// Loop and print all children\n" +
              "				comp = (component)mList[i];\n" +
              "				comp.print();	// Perform operation\n" +
              "			}\n" +
              "			Console.WriteLine(\"composite.print end\");\n" +
              "		}\n" +
              "\n" +
              "		private int miNumChildren;\n" +
              "		private ArrayList mList;\n" +
              "	}\n" +
              "\n" +
              "}\n" +
              "\n" +                   
              "// ==========================================\n" ;
      // In CSfmt, get casts mList[index], and the ArrayList indexer throws
      // ArgumentOutOfRangeException for an index below 0 or at or above Count. print loops over
      // every entry and calls its virtual print, so leaves print their word and nested composites
      // recurse. comp.ToString() in add and remove gives the namespace-qualified type name, such
      // as Patterns.leaf on the results page.
      AddSrcCSharp(CSfmt, 0);


      //===================================================================================


      DoneExplainPage();

      // Text-only page separating container calls from operation calls.
      CreateExplainPage();

      string Descr1 = "The 'composite' class is a container for more 'composite' objects as well as 'leaf' objects that are not containers.\n\nCalls to the 'composite' class are of two different types:\n\n1) Container type calls, e.g.  add, remove, get\n\n2) Leaf type calls, e.g. print, draw, etc.\n";
      AddDescr1(Descr1);
      
      DoneExplainPage();

      // Page pairing the explanation of forwarding with abridged print methods.
      CreateExplainPage();

      // Describes the recursion: a composite forwards the call to each child, and the chain ends
      // when a leaf runs it.
      string Descr2 = "A 'leaf' type of call to the composite class will cause this object to walk through all the objects it contains and then call it.  This will continue to happen until it gets down to a 'leaf' and then those leaves will execute the call.\n\nIf the object being called is another composite, then that composite will do the same thing.\n";
      AddDescr1(Descr2);
      // Excerpt is print from Fmt3 without its two trace printf lines; edits to the full source
      // are not reflected here automatically.
      AddCodeCpp(@"void composite::print(void)");
      AddCodeCpp(@"{");
      AddCodeCpp(@"   ChildRec	*wk;");
      AddCodeCpp(@"   wk = mList;");
      AddCodeCpp(@"   while (wk != 0) {");
      AddCodeCpp(@"      wk->child->print();  // Perform operation");
      AddCodeCpp(@"      wk = wk->next;      // go to next in the list");
      AddCodeCpp(@"   }");
      AddCodeCpp(@"}");

      // Same excerpt in C#, shortened from the print in the composite C# source, without the
      // Console.WriteLine trace lines.
      AddCodeCSharp(@"public override void print()");
      AddCodeCSharp(@"{");
      AddCodeCSharp(@"   int    i;");
      AddCodeCSharp(@"   component  comp;");
      AddCodeCSharp(@"   for (i = 0; i < mList.Count; i++) {");
      AddCodeCSharp(@"      comp = (component)mList[i];  // get component");
      AddCodeCSharp(@"      comp.print();	// Perform operation");
      AddCodeCSharp(@"   }");
      AddCodeCSharp(@"}");

      DoneExplainPage();

      // Text-only summary page.
      CreateExplainPage();

      string Descr3 = "So we now have a 'composite' object that can contain both other 'composite' objects and 'leaf' objects.\n\nThe 'leaf' object is not a container, it is the object that is at the end of a tree branch.\n\nComposite - Nested object tree\n";
      AddDescr1(Descr3);

      DoneExplainPage();

      // Last explain page: short excerpts followed by full C++ and C# test programs.
      CreateExplainPage();

      string Descr4 = "Now we create a small test fragment so we can walk through the " +
                      "pattern to see how it works.\n" +
                      "\n";
      AddDescr1(Descr4);
      // Excerpt keeps only the entry point and replaces the body with "..."; the full program is
      // in Fmt4.
      AddCodeCpp(@"int _tmain(int argc, _TCHAR* argv[])");
      AddCodeCpp(@"{");
      AddCodeCpp(@"...");
      AddCodeCpp(@"}");

      AddCodeCSharp(@"...");
      AddCodeCSharp(@"static void Main(string[] args)");
      AddCodeCSharp(@"{");
      AddCodeCSharp(@"...");
      AddCodeCSharp(@"}");

      // C++ test program: two leaves with the words "leaf" and "objects", one composite named
      // "sentence" holding both, then one print call. Since add appends, print walks w1 then w2,
      // so "leaf" prints before "objects". getchar keeps the console open until a key is pressed.
      string Fmt4 = "\n#include <stdio.h>" +
                    "\n#include <tchar.h>\n" +
                    "\n#include \"leaf.h\"" +
                    "\n#include \"composite.h\"" +
                    "\n" +
                    "\nusing namespace Patterns;" +
                    "\n" +
                    "\nint _tmain(int argc, _TCHAR* argv[])" +
                    "\n{" +
                    "\n	leaf *w1, *w2;" +
                    "\n	// Make a leaf" +
                    "\n	w1 = new leaf(\"firstLeaf\");" +
                    "\n	w1->setWord(\"leaf\");" +
                    "\n	" +
                    "\n	// Make another leaf" +
                    "\n	w2 = new leaf(\"secondLeaf\");" +
                    "\n	w2->setWord(\"objects\");" +
                    "\n" +
                    "\n	// Create a composite object" +
                    "\n	composite *sentence1;" +
                    "\n	sentence1 = new composite(\"sentence\");" +
                    "\n	// Now add these two leafs to the composite object" +
                    "\n	sentence1->add(w1);" +
                    "\n	sentence1->add(w2);" +
                    "\n" +
                    "\n	// Print the composite and leafs" +
                    "\n	sentence1->print();" +
                    "\n" +
                    "\n	// Wait for user to signal they are done" +
                    "\n	printf(\"\\nPress an key to quit...\");" +
                    "\n	getchar();" +
                    "\n	return 0;" +
                    "\n}" +
                    "\n\n" ;
      // Adds the C++ program to the same page as its excerpt.
      AddSrcCpp(Fmt4, 0);

      // C# test program with the same steps as Fmt4; using Patterns matches the namespace used by
      // the component, leaf and composite sources above, so the class names resolve unqualified.
      string CSFmt2 = "\nusing System;" +
              "\nusing System.Collections.Generic;" +
              "\nusing System.Linq;" +
              "\nusing System.Text;" +
              "\n" +
              "\nusing Patterns;" +
              "\n" +
              "\nnamespace App_Composite" +
              "\n{" +
              "\n	class Program" +
              "\n	{" +
              "\n		static void Main(string[] args)" +
              "\n		{" +
              "\n			leaf w1, w2;" +
              "\n" +
              "\n			// Make a leaf" +
              "\n			w1 = new leaf(\"firstLeaf\");" +
              "\n			w1.setWord(\"leaf\");" +
              "\n" +
              "\n			// Make another leaf" +
              "\n			w2 = new leaf(\"secondLeaf\");" +
              "\n			w2.setWord(\"objects\");" +
              "\n" +
              "\n			// Create a composite object" +
              "\n			composite sentence1;" +
              "\n			sentence1 = new composite(\"sentence\");" +
              "\n			// Now add these two leafs to the composite object" +
              "\n			sentence1.add(w1);" +
              "\n			sentence1.add(w2);" +
              "\n" +
              "\n			// Print the composite and leafs" +
              "\n			sentence1.print();" +
              "\n			 " +
              "\n			// Wait for user to signal they are done" +
              "\n			Console.Write(\"\\nPress an key to quit... \");" +
              "\n			Console.ReadKey();" +
              "\n		}" +
              "\n	}" +
              "\n}" +
              "\n" +                   
              "\n// ==========================================\n" ;
      // Adds the C# program; the results watch page below shows this program's expected output.
      AddSrcCSharp(CSFmt2, 0);


      // Closes the last explain page; MakeWatchPages then starts from its own counter.
      DoneExplainPage();
    }


    /// <summary>
    /// Builds four work pages: three walk through the test program one step at a time, and the
    /// fourth lists the console output.
    /// </summary>
    void MakeWatchPages()
    {
      // Reset before the work pages are made, so the total in the constructor uses only the counts
      // from this method.
      _iNumWatchSteps = 0;


      // Step 1 covers creating and filling the two leaves.
      CreateWorkPage();
      
      AddDescr1("WATCHING IT WORK - step 1\n\n");

      AddDescr1("First, lets create a couple 'leaf' objects and set their state.\n\n");
      // The sentence is split over two calls, with the space kept at the end of the first piece.
      AddDescr1("We could make as many leafs as we wanted here, or even go down to a single ");
      AddDescr1("character and make that a leaf.");

      // The " " excerpt line below puts a spacer line between the declaration and the construction
      // lines.
      AddCodeCpp(@"leaf   *w1, *w2;");
      AddCodeCpp(@" ");
      // In this verbatim string, "" stands for one quote character, so the page shows new
      // leaf("firstLeaf").
      AddCodeCpp(@"w1 = new leaf(""firstLeaf"");   w1->setWord(""leaf"");");
      // Second leaf; its word "objects" is the second leaf line printed on the results page.
      AddCodeCpp(@"w2 = new leaf(""secondLeaf"");   w2->setWord(""objects"");");

      // C# lines match the C++ ones except that -> becomes member access with a dot and no
      // pointers are declared.
      AddCodeCSharp(@"leaf   w1, w2;");
      AddCodeCSharp(@" ");
      AddCodeCSharp(@"w1 = new leaf(""firstLeaf"");   w1.setWord(""leaf"");");
      AddCodeCSharp(@"w2 = new leaf(""secondLeaf"");   w2.setWord(""objects"");");

      DoneWorkPage();


      // Step 2 builds the composite and adds the leaves in the order print will use.
      CreateWorkPage();

      string Descr1 = "WATCHING IT WORK - step 2\n\nNow, let's create a composite object that will contain the leafs.\n\nWe could reuse the leafs if we wanted, in this composite or in another composite. We could also add in composites to this composite, it does not have to contain just leafs.";
      AddDescr1(Descr1);

      // Same statements as the composite part of Fmt4, so a debugger walk through the sample
      // matches this page.
      AddCodeCpp(@"composite *sentence1;");
      AddCodeCpp(@"sentence1 = new composite(""sentence"");");
      AddCodeCpp(@"sentence1->add(w1); ");
      AddCodeCpp(@"sentence1->add(w2);");

      AddCodeCSharp(@"composite sentence1;");
      AddCodeCSharp(@"sentence1 = new composite(""sentence"");");
      AddCodeCSharp(@"sentence1.add(w1); ");
      AddCodeCSharp(@"sentence1.add(w2);");

      DoneWorkPage();


      // Step 3 is the single print call that drives the recursive walk.
      CreateWorkPage();

      string Descr3 = "WATCHING IT WORK - step 3\n\nWalk into this 'print' call with the debugger to see how it handles leafs.\n\nYou will see that this composite will walk through all the leafs and composites that it contains and issue the 'print' call to them.";
      AddDescr1(Descr3);

      // One call on the composite reaches both leaves: composite print loops over its list and
      // calls each child's print.
      AddCodeCpp(@"sentence1->print();");
      AddCodeCSharp(@"sentence1.print();");

      DoneWorkPage();


      // Results page, made of a description only.
      CreateWorkPage();

      // Expected output of the C# program: each object's line follows "component constructor
      // called", because C# runs the base constructor before the derived body; "Patterns.leaf"
      // comes from the default ToString; and the two leaf lines follow add order. The wording
      // matches the C# traces (for example "leaf.setWord called with"), not the C++ ones, so
      // editing the C# sample text means editing this page by hand.
      string Descr4 = "WATCHING IT WORK - results\n" +
              "\n" +
              "component constructor called\n" +
              "leaf constructor called, 'firstLeaf'\n" +
              "leaf.setWord called with 'leaf'\n" +
              "component constructor called\n" +
              "leaf constructor called, 'secondLeaf'\n" +
              "leaf.setWord called with 'objects'\n" +
              "component constructor called\n" +
              "composite constructor called, 'sentence'\n" +
              "composite.add called with Patterns.leaf 'firstLeaf'\n" +
              "composite.add called with Patterns.leaf 'secondLeaf'\n" +
              "composite.print called\n" +
              "leaf.print called, 'leaf'\n" +
              "leaf.print called, 'objects'\n" +
              "composite.print end\n" +
              "\n" +
              "Press an key to quit...\n" +
              "\n";
      // Adds the expected output as the page's only content.
      AddDescr1(Descr4);

      // Closes the results page.
      DoneWorkPage();
    }
  }
}
