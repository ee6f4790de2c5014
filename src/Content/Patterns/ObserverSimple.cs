/*
 * Builds the teaching content for the Observer pattern: header, tooltip and explanatory texts,
 * then a run of explanation pages and a run of "watch it work" pages, all through members
 * inherited from PatternBase. The constructor fills the text fields, runs MakeExplainPages, then
 * MakeWatchPages, and only afterwards sums their step counters into _NumOfSteps. Each page is
 * opened with a Create call, filled with descriptions, short C++ and C# snippets and full source
 * listings held as string literals, and closed with the matching Done call. The listings describe
 * a subject that calls each registered observer whose event mask matches a change.
 */
using System;


namespace PatternExpert.Content.Patterns
{
	/// <summary>
	/// All underscore fields and the Add, Create and Done methods used here are not declared in
	/// this class, so they come from PatternBase; this class supplies only their content and the
	/// order in which pages are built.
	/// </summary>
	class ObserverSimple : PatternBase
	{
		/// <summary>
		/// Fields are assigned in dependency order: _Header before _ToolTip, which embeds it, and
		/// every text field, including _what, before MakeExplainPages, whose closing page appends
		/// _what to its text.
		/// </summary>
		public ObserverSimple()
		{
			_Header = "Observer";
			// With _Header set to "Observer" the tooltip begins "Pattern: Observer - " followed by
			// the callback sentence; the string is joined here, so assigning _Header later would
			// not change the tooltip.
			_ToolTip = "Pattern: " + _Header
				+ " - An observer registers a 'callback' with the object being observed.";

			_title = "Observer";
			_what = "Observer - Watch for changes.";
			_phrase = "Register observers with subject objects we want to observe events in.";

			// The three paragraphs are separated by blank lines made with "\n\n"; the last one
			// gives a concrete case, a print menu item that dims or undims based on what a printer
			// object reports.
			_why = "We need a way to be notified of changes to another object"
				+ " and we want this method to be made a standard so we can get"
				+ " notifications from lots of different objects."
				+ "\n\nIf we later decide that we need to know about some event "
				+ "in some other object, it will be easier to add in the connection."
				+ "\n\nThe menu item 'print' needs to be notified if it should be dim or"
				+ " undim and base that on the 'printer' object saying that"
				+ " there is a printer available or not.";
			_Picture = PatternExpert.Properties.Resources.Observer;

			// Explain pages are added before watch pages; each of the two methods resets its own
			// step counter to zero before adding its pages.
			MakeExplainPages();
			MakeWatchPages();

			// Computed only after both builders have run, so it picks up the final values of
			// _iNumExplainSteps and _iNumWatchSteps; moving this above the two calls would leave
			// their pages out of the total.
			_NumOfSteps = 2
				+ _iNumExplainSteps
				+ _iNumWatchSteps;
		}

		/// <summary>
		/// Builds eight explanation pages in a fixed order: the observer interface with
		/// simpleEventArgs, the subject base class, concreteSubject, secondSubject, observingA,
		/// observingB, a summary page and the test program. Each type page follows one shape: open,
		/// name the type, describe it, show short C++ and C# snippets, pass full C++ and C#
		/// listings, close. Every CreateExplainPage has a matching DoneExplainPage before the next
		/// page opens.
		/// </summary>
		void MakeExplainPages()
		{
			// strTemp is reused for every description and listing; each new text starts with a
			// plain assignment so it does not carry over the previous content. strExtra holds the
			// banner comment repeated at the top of each generated file of the current type.
			string		strTemp;
			string		strExtra;
			string		strExtraArgs;

			// Start a new page
			_iNumExplainSteps = 0;
			CreateExplainPage();

			// This calls an external function that describes the interface.
			AddInterface("observer");

			// Show the definition of the observer object
			strTemp = "We define the observer interface first.\n\n"
				+ "C# requires us to also define the 'simpleEventArgs' class, "
				+ "derived from the 'EventArgs' class.\n"
				+ "C++ does not need the 'simpleEventArgs' class and instead keeps "
				+ "track of subscribed to events in another way.";
			// The AddCodeCpp and AddCodeCSharp calls add one display line each, forming short
			// snippets; the complete files follow through AddSrcCpp and AddSrcCSharp.
			AddDescr1(strTemp);
			AddCodeCpp("class observer");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("  observer(void);");
			AddCodeCpp("  ~observer(void);");
			AddCodeCpp("  virtual void subscribe(subject *oSubject,int evtMask) = 0;");
			AddCodeCpp("  virtual void observedChange(subject *oSubject, long evt) = 0;");
			AddCodeCpp("};");

			AddCodeCSharp("interface observer");
			AddCodeCSharp("{");
			AddCodeCSharp("	void subscribe(subject oSubject,int evtMask);");
			AddCodeCSharp("	void observedChange(object oSubject, simpleEventArgs info);");
			AddCodeCSharp("}");

			// Banner text shared by observer.h, observer.cpp and observer.cs, built once and
			// inserted into each file block.
			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: observer\n";
			strExtra += "// Purpose: Base class for all observers.  Also the definition\n";
			strExtra += "//    of all observer events that we can register interest in.\n";
			strExtra += "// Relationships: Base class, so no derived. Uses 'subject'\n";
			strExtra += "//    class as a parameter passed in to subscribe method.\n";
			strExtra += "// Methods:\n";
			strExtra += "//     subscribe - Set a subject interested in and its event\n";
			strExtra += "//     observedChange - Called when a change occurs\n";

			// One string holds both observer.h and observer.cpp, separated by a rule line of
			// equals signs, and the pair goes to AddSrcCpp as a single listing.
			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: observer.h\n";
			strTemp += strExtra + "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			// The enum values are single bits, 1 and 2, so masks can be ORed: Change | Moved gives
			// 3, the mask later passed for concreteSubject. The commented entries keep the next
			// bits 4, 8 and 16 free for further events.
			strTemp += "// Types of changes we care about, can be ORed together\n";
			strTemp += "enum ObserEvt\n";
			strTemp += "{\n";
			strTemp += "	ObserEvt_Change = 0x00000001,\n";
			strTemp += "	ObserEvt_Moved = 0x00000002\n";
			strTemp += "	// ObserEvt_xx = 0x00000004\n";
			strTemp += "	// ObserEvt_xx = 0x00000008\n";
			strTemp += "	// ObserEvt_xx = 0x00000010\n";
			strTemp += "};\n";
			strTemp += "\n";
			// The generated header forward-declares subject instead of including subject.h,
			// because subject.h includes observer.h; the pointer parameters in observer need only
			// the name.
			strTemp += "// Do not use header file, or circular reference will occur\n";
			strTemp += "class subject;\n";
			strTemp += "\n";
			strTemp += "class observer\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	observer(void);\n";
			strTemp += "	~observer(void);\n";
			strTemp += "\n";
			// Both methods are pure virtual, so observer cannot be created on its own and each
			// observer class must define subscribe and observedChange.
			strTemp += "	virtual void subscribe(subject *oSubject,int evtMask) = 0;\n";
			strTemp += "\n";
			strTemp += "	virtual void observedChange(subject *oSubject, long evt) = 0;\n";

			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "\n";
			strTemp += "// File: observer.cpp\n";
			strTemp += strExtra + "\n";
			strTemp += "#include \"observer.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "observer::observer(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observer constructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "observer::~observer(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observer destructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";

			AddSrcCpp(strTemp, 0);

			// Now for simpleEventArgs, used in the C# case
			// ---------------------------------------------
			strExtraArgs = "// Pattern: Observer\n";
			strExtraArgs += "// Object: simpleEventArgs\n";
			strExtraArgs += "// Purpose: Base class for event information\n";
			strExtraArgs += "// Relationships: Base class, so none.  But does depend on the EventArgs\n";
			strExtraArgs += "//    base class as defined in C#\n";
			strExtraArgs += "// Methods:\n";
			strExtraArgs += "//     simpleEventArgs - event to support is passed into the constructor\n";

			// strExtraArgs is a separate variable so that strExtra still holds the observer banner
			// when observer.cs is appended to this same string further down.
			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: simpleEventArgs.cs\n";
			strTemp += strExtraArgs + "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			// The C# listing repeats the enum from the C++ header; the values must stay the same
			// in both languages for the masks and the printed test output to agree.
			strTemp += "	// Types of changes we care about, designed to possibly be a bit mask\n";
			strTemp += "	public enum ObserEvt\n";
			strTemp += "	{\n";
			strTemp += "		ObserEvt_Change = 0x00000001,\n";
			strTemp += "		ObserEvt_Moved = 0x00000002\n";
			strTemp += "		// ObserEvt_xx = 0x00000004\n";
			strTemp += "		// ObserEvt_xx = 0x00000008\n";
			strTemp += "		// ObserEvt_xx = 0x00000010\n";
			strTemp += "	}\n";
			strTemp += "\n";
			// simpleEventArgs derives from EventArgs and carries the single event value the
			// subject hands to every observer it calls.
			strTemp += "	public class simpleEventArgs : EventArgs\n";
			strTemp += "	{\n";
			strTemp += "		public simpleEventArgs(ObserEvt iEvt)\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"simpleEventArgs constructor called, iEvt of \"\n";
			strTemp += "				+ iEvt.ToString());\n";
			strTemp += "			iEvent = iEvt;\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		public ObserEvt iEvent; // Event happened\n";
			strTemp += "	}\n";
			strTemp += "\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";

			// Give the C# version of the interface file
			// ------------------------------------------
			strTemp += "\n";
			// observer.cs is appended to the simpleEventArgs.cs text, so the single AddSrcCSharp
			// call below carries both C# files.
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: observer.cs\n";
			strTemp += strExtra + "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public interface observer\n";
			strTemp += "	{\n";
			strTemp += "		void subscribe(subject oSubject,int evtMask);\n";
			strTemp += "		void observedChange(object oSubject, simpleEventArgs info);\n";
			strTemp += "	}\n";
			strTemp += "\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			// Closes the interface page; AddInterface is used only for this page, while the other
			// types use AddClass or AddSubClass.
			DoneExplainPage();

			// Start a new page
			CreateExplainPage();

			// This calls an external function that describes the class.
			AddClass("subject");

			// Show the definition of the subject object
			strTemp = "'subject' is the base class for all 'subjects' being observed.\n\n"
				+ "This defines a method for registering an 'observer' with what the "
				+ "observer wants to observe.\n\n"
				+ "The method, changeSubject, is also defined. This is called whenever "
				+ "a change happens to the subject.  Observers will be notified.";
			AddDescr1(strTemp);
			AddCodeCpp("class subject");
			AddCodeCpp("{");
			AddCodeCpp("...");
			AddCodeCpp("	virtual void registerObserver(observer *obser, long evtsWant);");
			AddCodeCpp("	virtual void changeSubject(ObserEvt iEvent);");
			AddCodeCpp("...");
			AddCodeCSharp("public class subject");
			AddCodeCSharp("{");
			AddCodeCSharp("...");
			AddCodeCSharp("	void subscribe(subject oSubject,int evtMask);");
			AddCodeCSharp("	public delegate void subjectChanged("
				+ "object oSubject, simpleEventArgs info);");
			AddCodeCSharp("...");
			AddCodeCSharp("}");


			// strExtra now switches to the subject banner; every later type page reassigns it
			// before use, so the observer banner is gone after this point.
			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: subject\n";
			strExtra += "// Purpose: Base class for all 'subjects' being observed\n";
			strExtra += "// Relationships: Base, so none.  But does depend on the simpleEventArgs\n";
			strExtra += "//    base class as information that events contain.\n";
			strExtra += "//    Also used ObserEvt enum for parameter passing.\n";
			strExtra += "// Methods:\n";
			strExtra += "//     subjectChanged - delegate template for observers to support\n";
			strExtra += "//     changeSubject - Test routine, showing a changed happening\n";
			strExtra += "//     getID - Return ID to identify the subject\n";

			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: subject.h\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"observer.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "class subject\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	subject(void);\n";
			strTemp += "	~subject(void);\n";
			strTemp += "\n";
			strTemp += "	virtual void registerObserver(observer *obser, long evtsWant);\n";
			strTemp += "\n";
			strTemp += "	virtual void changeSubject(ObserEvt iEvent);\n";
			strTemp += "\n";
			strTemp += "	virtual char *getName(void);\n";
			strTemp += "\n";
			strTemp += "	virtual  int getID(void) { return mID; };\n";
			strTemp += "\n";
			strTemp += "protected:\n";
			// Each C++ registration is one RecObser node holding the observer pointer, its event
			// mask and the next node, forming a singly linked list headed by mList.
			strTemp += "	typedef struct RecObser {\n";
			strTemp += "		observer *oObserver;\n";
			strTemp += "		long eventsWant;\n";
			strTemp += "		RecObser *next;\n";
			strTemp += "	}RecObser;\n";
			strTemp += "\n";
			strTemp += "	RecObser *mList;\n";
			strTemp += "	int mID;\n";
			strTemp += "	char mName[30];\n";
			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "#include <malloc.h>\n";
			strTemp += "\n";
			strTemp += "// File: subject.cpp\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"subject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "subject::subject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"subject constructor called\\n\");\n";
			// The base constructor starts with ID 0, an empty list and an empty name; derived
			// constructors run after it and overwrite mID and mName.
			strTemp += "	mID = 0;\n";
			strTemp += "	mList = 0;\n";
			strTemp += "	mName[0] = 0;\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "subject::~subject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"subject destructor called\\n\");\n";
			// Frees the list nodes one at a time, reading next before freeing each node; the
			// observers themselves are not freed, since the subject only points to them.
			strTemp += "	while (mList != 0)\n";
			strTemp += "	{\n";
			strTemp += "		RecObser *pRec;\n";
			strTemp += "		pRec = mList;\n";
			strTemp += "		mList = pRec->next;\n";
			strTemp += "		free(pRec);\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "void subject::registerObserver(observer *obser, long evtsWant)\n";
			strTemp += "{\n";
			strTemp += "	RecObser *pRec;\n";
			strTemp += "\n";
			strTemp += "	printf(\"subject registerObserver called\\n\");\n";
			// registerObserver pushes the new node at the head of the list, so the newest
			// registration is notified first. For concreteSubject, observingA registers before
			// observingB, so the C++ list runs B then A. Registering the same observer twice makes
			// two nodes and two calls for each matching event.
			strTemp += "	pRec = (RecObser *)malloc(sizeof(RecObser));\n";
			strTemp += "	pRec->oObserver = obser;\n";
			strTemp += "	pRec->eventsWant = evtsWant;\n";
			strTemp += "	pRec->next = mList;\n";
			strTemp += "	mList = pRec;\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "void subject::changeSubject(ObserEvt iEvent)\n";
			strTemp += "{\n";
			strTemp += "	RecObser *pRec = 0;\n";
			strTemp += "\n";
			strTemp += "	printf(\"subject changeSubject called\\n\");\n";
			strTemp += "	pRec = mList;\n";
			strTemp += "	while (pRec != 0)\n";
			strTemp += "	{\n";
			// A node is called when any bit of the event is in its mask. Example: observingB
			// registered on secondSubject with mask 2; changeSubject(ObserEvt_Change) gives 1 & 2
			// = 0 and is skipped, while ObserEvt_Moved gives 2 & 2 = 2 and is called.
			strTemp += "		if ((iEvent & pRec->eventsWant) != 0)\n";
			strTemp += "			pRec->oObserver->observedChange(this,iEvent);\n";
			strTemp += "		pRec = pRec->next;\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			// getName returns the subject's own buffer; it stays the empty string set by the base
			// constructor unless a derived class copies a name in. mName holds 30 chars including
			// the terminator.
			strTemp += "char *subject::getName(void)\n";
			strTemp += "{\n";
			strTemp += "	return mName;\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: subject.cs\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public class subject\n";
			strTemp += "	{\n";
			strTemp += "		public subject()\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"subject constructor called\");\n";
			strTemp += "			mID = 0;\n";
			// The C# subject keeps one event field per event type rather than one list with masks,
			// so each new bit needs its own field, a case in changeSubject and a test in each
			// subscribe.
			strTemp += "			// Keeping a separate list for each event type\n";
			strTemp += "			subChgObserEvt_Change = null;\n";
			strTemp += "			subChgObserEvt_Moved = null;\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		public virtual void changeSubject(ObserEvt iEvent)\n";
			strTemp += "		{\n";
			strTemp += "			simpleEventArgs		info;\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\"subject changeSubject called, \" + iEvent.ToString());\n";
			strTemp += "			info = new simpleEventArgs(iEvent);\n";
			strTemp += "			// Add this to the event we want to observes\n";
			// The switch dispatches on the exact value, so a combined value such as Change | Moved
			// (3) falls to default and calls nobody. Each event is checked for null first, because
			// an event with no handlers is null and invoking it would throw
			// NullReferenceException.
			strTemp += "			switch (iEvent)\n";
			strTemp += "			{\n";
			strTemp += "				case ObserEvt.ObserEvt_Change:\n";
			strTemp += "					if (subChgObserEvt_Change != null)\n";
			strTemp += "						subChgObserEvt_Change(this, info); // Call the delegate(s)\n";
			strTemp += "					break;\n";
			strTemp += "				case ObserEvt.ObserEvt_Moved:\n";
			strTemp += "					if (subChgObserEvt_Moved != null)\n";
			strTemp += "						subChgObserEvt_Moved(this, info); // Call the delegate(s)\n";
			strTemp += "					break;\n";
			strTemp += "				default:\n";
			strTemp += "					break;\n";
			strTemp += "			}\n";
			strTemp += "		}\n";
			strTemp += "\n";
			// getID prints this.ToString(), which for these classes gives the namespace-qualified
			// type name, seen as "Patterns.concreteSubject" on the results page.
			strTemp += "		public int getID() \n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"subject getID called, return \" + this.ToString());\n";
			strTemp += "			return mID;\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		protected int mID; // ID used to identify subjects\n";
			strTemp += "\n";
			strTemp += "		// Delegate interface that all observers must implement\n";
			// Every handler added to the events must match this signature, sender as object plus a
			// simpleEventArgs; observingA and observingB both pass their observedChange methods.
			strTemp += "		public delegate void subjectChanged(object oSubject, simpleEventArgs info);\n";
			strTemp += "\n";
			strTemp += "		// An instance of the delegate\n";
			strTemp += "		// The 'event' means that delegates can only be called from this class.\n";
			strTemp += "		public event subjectChanged subChgObserEvt_Change;\n";
			strTemp += "		public event subjectChanged subChgObserEvt_Moved;\n";
			strTemp += "	}\n";
			strTemp += "\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
			CreateExplainPage();

			// This calls an external function that creates another subject.
			AddSubClass("concreteSubject", "subject", "");

			// Show the definition of the subject object
			strTemp = "Let's now create the first of two subjects that will be observed."
				+ "\n\nThis subject is called 'concreteSubject'"
				+ " and subclasses 'subject' along with defining it's own ID as 1.";
			// Constructors run base first, so the output shows "subject constructor called" before
			// "concreteSubject constructor called, ID is 1", and mID becomes 1 after the base set
			// it to 0.
			AddDescr1(strTemp);
			AddCodeCpp("class concreteSubject : public subject");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("	concreteSubject(void);");
			AddCodeCpp("	~concreteSubject(void);");
			AddCodeCpp("};");
			AddCodeCSharp("public class concreteSubject : subject");
			AddCodeCSharp("{");
			AddCodeCSharp("	public concreteSubject()");
			AddCodeCSharp("	{");
			AddCodeCSharp("	...");
			AddCodeCSharp("	}");
			AddCodeCSharp("}");


			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: concreteSubject\n";
			strExtra += "// Purpose: A 'subjects' that will be observed\n";
			strExtra += "// Relationships: Derived from the 'subject' base class.\n";
			strExtra += "// Methods:\n";
			strExtra += "//     none\n";

			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: concreteSubject.h\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"subject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "class concreteSubject : public subject\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	concreteSubject(void);\n";
			strTemp += "	~concreteSubject(void);\n";
			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "#include <string.h>\n";
			strTemp += "\n";
			strTemp += "// File: concreteSubject.cpp\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"concreteSubject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "concreteSubject::concreteSubject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"concreteSubject constructor called, ID is 1\\n\");\n";
			strTemp += "	mID = 1;\n";
			// strcpy copies "concreteSubject", 15 characters plus the terminator, into the 30-char
			// mName inherited from subject.
			strTemp += "	strcpy(mName,\"concreteSubject\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "concreteSubject::~concreteSubject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"concreteSubject destructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: concreteSubject.cs\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public class concreteSubject : subject\n";
			strTemp += "	{\n";
			strTemp += "		public concreteSubject()\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"concreteSubject constructor called, ID is 1\");\n";
			// The C# subclass sets only mID; the C# subject has no name field, so observers tell
			// subjects apart by this ID alone.
			strTemp += "			mID = 1;  // // Give it an ID we can check in the observers\n";
			strTemp += "		}\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
			CreateExplainPage();

			// ==================================================
			// Add second 'subject', 'secondSubject
			// ==================================================
			// This calls an external function that creates another subject.
			AddSubClass("secondSubject", "subject", "");

			// Show the definition of the subject object
			strTemp = "Let's now create the second of two subjects that will be observed."
				+ "\n\nThis subject is called 'secondSubject'"
				+ " and subclasses 'subject' along with defining it's own ID as 2.";
			// This page mirrors the concreteSubject page with ID 2 and name "secondSubject"; the
			// two IDs must differ, since observingA and observingB branch on 1 and 2.
			AddDescr1(strTemp);
			AddCodeCpp("class secondSubject : public subject");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("	secondSubject(void);");
			AddCodeCpp("	~secondSubject(void);");
			AddCodeCpp("};");
			AddCodeCSharp("public class secondSubject : subject");
			AddCodeCSharp("{");
			AddCodeCSharp("	public secondSubject()");
			AddCodeCSharp("	{");
			AddCodeCSharp("	...");
			AddCodeCSharp("	}");
			AddCodeCSharp("}");


			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: secondSubject\n";
			strExtra += "// Purpose: A 'subjects' that will be observed\n";
			strExtra += "// Relationships: Derived from the 'subject' base class.\n";
			strExtra += "// Methods:\n";
			strExtra += "//     none\n";

			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: secondSubject.h\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"subject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "class secondSubject : public subject\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	secondSubject(void);\n";
			strTemp += "	~secondSubject(void);\n";
			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "#include <string.h>\n";
			strTemp += "\n";
			strTemp += "// File: secondSubject.cpp\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"secondSubject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "secondSubject::secondSubject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"secondSubject constructor called, ID is 2\\n\");\n";
			strTemp += "	mID = 2;\n";
			strTemp += "	strcpy(mName,\"secondSubject\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "secondSubject::~secondSubject(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"secondSubject destructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: secondSubject.cs\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public class secondSubject : subject\n";
			strTemp += "	{\n";
			strTemp += "		public secondSubject()\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"secondSubject constructor called, ID is 2\");\n";
			strTemp += "			mID = 2;  // // Give it an ID we can check in the observers\n";
			strTemp += "		}\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
			CreateExplainPage();

			// ==================================================
			// Add first 'observer', 'observingA'
			// ==================================================
			// This calls an external function that creates another class.
			AddClass("observingA");

			// Show the definition of the observer object
			strTemp = "We already defined 'observer' base class, lets make "
				+ "the first of 2 observers.\n\n"
				+ "The observer defines the 'subscribe'"
				+ " method, used by the client to register interest in a subject"
				+ " and an event.\n\n"
				+ "observedChange is also defined and is our 'callback' from the "
				+ "subject when an event that we registered interest in has happenned.";
			// The generated observingA header includes only observer.h, while its .cpp also
			// includes subject.h, because calling getName and registerObserver needs subject's
			// full definition and not just the forward declaration.
			AddDescr1(strTemp);
			AddCodeCpp("class observingA : public observer");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("	observingA(void);");
			AddCodeCpp("	~observingA(void);");
			AddCodeCpp("};");
			AddCodeCSharp("public class observingA : observer");
			AddCodeCSharp("{");
			AddCodeCSharp("	public observingA()");
			AddCodeCSharp("	{");
			AddCodeCSharp("	...");
			AddCodeCSharp("	}");
			AddCodeCSharp("}");


			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: observingA\n";
			strExtra += "// Purpose: Observer derived class, an observer.\n";
			strExtra += "// Relationships: Derives from 'observer' as\n";
			strExtra += "//    the interface all observers support\n";
			strExtra += "// Methods:\n";
			strExtra += "//     subscribe - subscribe to a subject\n";
			strExtra += "//     observedChange - Callback from a subject, saying a \n";
			strExtra += "//        change has been observed and which one\n";

			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: observingA.h\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"observer.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "class observingA : public observer\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	observingA(void);\n";
			strTemp += "	~observingA(void);\n";
			strTemp += "\n";
			strTemp += "	void observedChange(subject *oSubject, long evt);\n";
			strTemp += "\n";
			strTemp += "	// subscribe is from the 'observer' interface\n";
			strTemp += "	void subscribe(subject *oSubject,int evtMask);\n";
			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "\n";
			strTemp += "// File: observingA.cpp\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"observingA.h\"\n";
			strTemp += "#include \"subject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "observingA::observingA(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingA constructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "observingA::~observingA(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingA destructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// subscribe is from the 'observer' interface\n";
			strTemp += "void observingA::subscribe(subject *oSubject,int evtMask)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingA subscribe called, evtMask %d, for %s \\n\",\n";
			strTemp += "		evtMask, oSubject->getName());\n";
			// The C++ subscribe hands the mask straight to registerObserver, which stores it
			// whole, so a mask of 3 yields one node that answers both events.
			strTemp += "	oSubject->registerObserver(this, evtMask);\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "void observingA::observedChange(subject *oSubject, long evt)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingA subscribe called, evtMask %d, for %s \\n\",\n";
			strTemp += "		evt, oSubject->getName());\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: observingA.cs\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public class observingA : observer\n";
			strTemp += "	{\n";
			strTemp += "		public observingA()\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"observingA constructor called\");\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		// Register our interest based on the event mask passed in\n";
			strTemp += "		public void subscribe(subject oSubject,int evtMask)\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"observingA subscribe called, evtMask \" + evtMask.ToString()\n";
			strTemp += "				+ \", for \" + oSubject.ToString());\n";
			strTemp += "			// Register with the subject object\n";
			strTemp += "			if ((evtMask & (int)ObserEvt.ObserEvt_Change) != 0)\n";
			// The C# subscribe tests each known bit and adds observedChange to the matching event:
			// mask 3 adds it to both events, mask 1 only to Change, mask 2 only to Moved. Bits
			// other than 1 and 2 are ignored, and calling subscribe twice with the same bit adds
			// the handler twice.
			strTemp += "				oSubject.subChgObserEvt_Change += new subject.subjectChanged(observedChange);\n";
			strTemp += "			if ((evtMask & (int)ObserEvt.ObserEvt_Moved) != 0)\n";
			strTemp += "				oSubject.subChgObserEvt_Moved += new subject.subjectChanged(observedChange);\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		// Called when an observation says a change has happened\n";
			strTemp += "		// that we subscribed for.\n";
			strTemp += "		public void observedChange(object oSubject, simpleEventArgs info)\n";
			strTemp += "		{\n";
			strTemp += "			subject subj;\n";
			strTemp += "			int id;\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\"observingA observedChange called, \" + info.iEvent.ToString());\n";
			strTemp += "			// See if an event that we care about\n";
			strTemp += "\n";
			// The sender arrives as object and is cast to subject to read its ID; a sender of
			// another type would make the cast throw InvalidCastException. IDs other than 1 and 2
			// print nothing beyond the observedChange and getID lines.
			strTemp += "			subj = (subject)oSubject; // Who it is from\n";
			strTemp += "			id = subj.getID(); // Get ID of subject\n";
			strTemp += "			if (id == 1)\n";
			strTemp += "			{\n";
			strTemp += "				// From concreteSubject\n";
			strTemp += "				Console.WriteLine(\"...id = 1, concreteSubject\");\n";
			strTemp += "			}\n";
			strTemp += "			else if (id == 2)\n";
			strTemp += "			{\n";
			strTemp += "				// From secondSubject\n";
			strTemp += "				Console.WriteLine(\"...id = 2, secondSubject\");\n";
			strTemp += "			}\n";
			strTemp += "		}\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
			CreateExplainPage();

			// ==================================================
			// Add 2nd 'observer', 'observingB'
			// ==================================================
			// This calls an external function that creates another class.
			AddClass("observingB");

			// Show the definition of the observer object
			strTemp = "Lets make the second of the 2 observers, named 'observingB'.\n\n"
				+ "The observer defines the 'subscribe'"
				+ " method, used by the client to register interest in a subject"
				+ " and an event.\n\n"
				+ "observedChange is also defined and is our 'callback' from the "
				+ "subject when an event that we registered interest in has happenned.";
			// observingB repeats observingA's code with only the class name and printed text
			// changed; the different notifications in the test come from the masks each observer
			// subscribes with, not from the class.
			AddDescr1(strTemp);
			AddCodeCpp("class observingB : public observer");
			AddCodeCpp("{");
			AddCodeCpp("public:");
			AddCodeCpp("	observingB(void);");
			AddCodeCpp("	~observingB(void);");
			AddCodeCpp("};");
			AddCodeCSharp("public class observingB : observer");
			AddCodeCSharp("{");
			AddCodeCSharp("	public observingB()");
			AddCodeCSharp("	{");
			AddCodeCSharp("	...");
			AddCodeCSharp("	}");
			AddCodeCSharp("}");

			strExtra = "// Pattern: Observer\n";
			strExtra += "// Object: observingB\n";
			strExtra += "// Purpose: Observer derived class, an observer.\n";
			strExtra += "// Relationships: Derives from 'observer' as\n";
			strExtra += "//    the interface all observers support\n";
			strExtra += "// Methods:\n";
			strExtra += "//     subscribe - subscribe to a subject\n";
			strExtra += "//     observedChange - Callback from a subject, saying a \n";
			strExtra += "//        change has been observed and which one\n";

			strTemp = "#pragma once\n";
			strTemp += "\n";
			strTemp += "// File: observingB.h\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"observer.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "class observingB : public observer\n";
			strTemp += "{\n";
			strTemp += "public:\n";
			strTemp += "	observingB(void);\n";
			strTemp += "	~observingB(void);\n";
			strTemp += "\n";
			strTemp += "	void observedChange(subject *oSubject, long evt);\n";
			strTemp += "\n";
			strTemp += "	// subscribe is from the 'observer' interface\n";
			strTemp += "	void subscribe(subject *oSubject,int evtMask);\n";
			strTemp += "};\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			strTemp += "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "\n";
			strTemp += "// File: observingB.cpp\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "#include \"observingB.h\"\n";
			strTemp += "#include \"subject.h\"\n";
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "observingB::observingB(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingB constructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "observingB::~observingB(void)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingB destructor called\\n\");\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// subscribe is from the 'observer' interface\n";
			strTemp += "void observingB::subscribe(subject *oSubject,int evtMask)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingB subscribe called, evtMask %d, for %s \\n\",\n";
			strTemp += "		evtMask, oSubject->getName());\n";
			strTemp += "	oSubject->registerObserver(this, evtMask);\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "void observingB::observedChange(subject *oSubject, long evt)\n";
			strTemp += "{\n";
			strTemp += "	printf(\"observingB subscribe called, evtMask %d, for %s \\n\",\n";
			strTemp += "		evt, oSubject->getName());\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "} // namespace Patterns\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "\n";
			strTemp += "// File: observingB.cs\n";
			strTemp += strExtra;
			strTemp += "\n";
			strTemp += "namespace Patterns\n";
			strTemp += "{\n";
			strTemp += "\n";
			strTemp += "	public class observingB : observer\n";
			strTemp += "	{\n";
			strTemp += "		public observingB()\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"observingB constructor called\");\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		// Register our interest based on the event mask passed in\n";
			strTemp += "		public void subscribe(subject oSubject,int evtMask)\n";
			strTemp += "		{\n";
			strTemp += "			Console.WriteLine(\"observingB subscribe called, evtMask \" + evtMask.ToString()\n";
			strTemp += "				+ \", for \" + oSubject.ToString());\n";
			strTemp += "			// Register with the subject object\n";
			strTemp += "			if ((evtMask & (int)ObserEvt.ObserEvt_Change) != 0)\n";
			strTemp += "				oSubject.subChgObserEvt_Change += new subject.subjectChanged(observedChange);\n";
			strTemp += "			if ((evtMask & (int)ObserEvt.ObserEvt_Moved) != 0)\n";
			strTemp += "				oSubject.subChgObserEvt_Moved += new subject.subjectChanged(observedChange);\n";
			strTemp += "		}\n";
			strTemp += "\n";
			strTemp += "		// Called when an observation says a change has happened\n";
			strTemp += "		// that we subscribed for.\n";
			strTemp += "		public void observedChange(object oSubject, simpleEventArgs info)\n";
			strTemp += "		{\n";
			strTemp += "			subject subj;\n";
			strTemp += "			int id;\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\"observingB observedChange called, \" + info.iEvent.ToString());\n";
			strTemp += "			// See if an event that we care about\n";
			strTemp += "\n";
			strTemp += "			subj = (subject)oSubject; // Who it is from\n";
			strTemp += "			id = subj.getID(); // Get ID of subject\n";
			strTemp += "			if (id == 1)\n";
			strTemp += "			{\n";
			strTemp += "				// From concreteSubject\n";
			strTemp += "				Console.WriteLine(\"...id = 1, concreteSubject\");\n";
			strTemp += "			}\n";
			strTemp += "			else if (id == 2)\n";
			strTemp += "			{\n";
			strTemp += "				// From secondSubject\n";
			strTemp += "				Console.WriteLine(\"...id = 2, secondSubject\");\n";
			strTemp += "			}\n";
			strTemp += "		}\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
			CreateExplainPage();

			// Give ending words for this exercise
			strTemp = "We can register as many observers as we want, with any combination of "
				+ "events that they are interested in.\n\n"
				+ "The subject being observed simply calls each of the "
				+ "registered observers when an event happens, if they have set "
				+ "their interest in that event.\n\n"
				+ "" + _what;
			// The closing page reuses _what, so it ends with the one-line summary set in the
			// constructor.
			AddDescr1(strTemp);
			DoneExplainPage();

			// Show the test fragment
			CreateExplainPage();
			// The snippets on this page show only the entry point signatures; the full programs
			// follow as listings.
			strTemp = "* Now we create a small test fragment so we can walk through the ";
			strTemp += "pattern to see how it works.";
			AddDescr1(strTemp);
			AddCodeCpp("int _tmain(int argc, _TCHAR* argv[])");
			AddCodeCpp("{");
			AddCodeCpp("...");
			AddCodeCpp("}");
			AddCodeCSharp("static void Main(string[] args)");
			AddCodeCSharp("{");
			AddCodeCSharp("...");
			AddCodeCSharp("}");

			strTemp = "\n";
			strTemp += "#include <stdio.h>\n";
			strTemp += "#include <tchar.h>\n";
			strTemp += "\n";
			strTemp += "#include \"concreteSubject.h\"\n";
			strTemp += "#include \"secondSubject.h\"\n";
			strTemp += "#include \"observingA.h\"\n";
			strTemp += "#include \"observingB.h\"\n";
			strTemp += "\n";
			strTemp += "using namespace Patterns;\n";
			strTemp += "\n";
			strTemp += "int _tmain(int argc, _TCHAR* argv[])\n";
			strTemp += "{\n";
			strTemp += "	concreteSubject *oSubject;\n";
			strTemp += "	secondSubject *oSubject2;\n";
			strTemp += "	observingA *oObservingA;\n";
			strTemp += "	observingB *oObservingB;\n";
			strTemp += "\n";
			strTemp += "	printf(\"Create 2 subjects and 2 observers...\\n\");\n";
			strTemp += "	oSubject = new concreteSubject();\n";
			strTemp += "	oSubject2 = new secondSubject();\n";
			strTemp += "\n";
			strTemp += "	oObservingA = new observingA();\n";
			strTemp += "	oObservingB = new observingB();\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Subscribe interest...\\n\");\n";
			// Subscriptions: observingA takes mask 3 on concreteSubject and 1 on secondSubject;
			// observingB takes 1 on concreteSubject and 2 on secondSubject. So concreteSubject
			// Change reaches A and B, its Moved reaches A, secondSubject Change reaches A and its
			// Moved reaches B, as the printed lines before each call state.
			strTemp += "	oObservingA->subscribe(oSubject, (int)(ObserEvt_Change | ObserEvt_Moved));\n";
			strTemp += "	oObservingA->subscribe(oSubject2, (int)ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "	oObservingB->subscribe(oSubject, (int)ObserEvt_Change);\n";
			strTemp += "	oObservingB->subscribe(oSubject2, (int)ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Issue changes...\\n\");\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Issue concreteSubject ObserEvt_Change...\\n\");\n";
			strTemp += "	printf(\"...both oObservingA and oObservingB care\\n\");\n";
			// In the C++ program concreteSubject's list has observingB at its head, so this change
			// reaches observingB before observingA.
			strTemp += "	oSubject->changeSubject(ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Issue concreteSubject ObserEvt_Moved...\\n\");\n";
			strTemp += "	printf(\"...only oObservingA cares\\n\");\n";
			strTemp += "	oSubject->changeSubject(ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Issue secondSubject ObserEvt_Change...\\n\");\n";
			strTemp += "	printf(\"...only oObservingA cares\\n\");\n";
			strTemp += "	oSubject2->changeSubject(ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "	printf(\"\\n\");\n";
			strTemp += "	printf(\"Issue secondSubject ObserEvt_Moved...\\n\");\n";
			strTemp += "	printf(\"...only oObservingB cares\\n\");\n";
			strTemp += "	oSubject2->changeSubject(ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "	// Wait for user to signal they are done\n";
			strTemp += "	printf(\"\\nPress an key to quit...\");\n";
			strTemp += "	getchar();\n";
			strTemp += "	return 0;\n";
			strTemp += "}\n";
			strTemp += "\n";

			AddSrcCpp(strTemp, 0);

			strTemp = "\n";
			strTemp += "using System;\n";
			strTemp += "using System.Collections.Generic;\n";
			strTemp += "using System.Linq;\n";
			strTemp += "using System.Text;\n";
			strTemp += "\n";
			strTemp += "using Patterns;\n";
			strTemp += "\n";
			strTemp += "namespace App_Observer\n";
			strTemp += "{\n";
			strTemp += "	class Program\n";
			strTemp += "	{\n";
			strTemp += "		static void Main(string[] args)\n";
			strTemp += "		{\n";
			strTemp += "			concreteSubject oSubject;\n";
			strTemp += "			secondSubject oSubject2;\n";
			strTemp += "			observingA oObservingA;\n";
			strTemp += "			observingB oObservingB;\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\"Create 2 subjects and 2 observers...\");\n";
			strTemp += "			oSubject = new concreteSubject();\n";
			strTemp += "			oSubject2 = new secondSubject();\n";
			strTemp += "\n";
			strTemp += "			oObservingA = new observingA();\n";
			strTemp += "			oObservingB = new observingB();\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Subscribe interest...\");\n";
			// C# multicast delegates call handlers in the order they were added, so
			// concreteSubject's Change reaches observingA before observingB, the order shown on
			// the results page.
			strTemp += "			oObservingA.subscribe(oSubject, (int)(ObserEvt.ObserEvt_Change | ObserEvt.ObserEvt_Moved));\n";
			strTemp += "			oObservingA.subscribe(oSubject2, (int)ObserEvt.ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "			oObservingB.subscribe(oSubject, (int)ObserEvt.ObserEvt_Change);\n";
			strTemp += "			oObservingB.subscribe(oSubject2, (int)ObserEvt.ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Issue changes...\");\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Issue concreteSubject ObserEvt_Change...\");\n";
			strTemp += "			Console.WriteLine(\"...both oObservingA and oObservingB care\");\n";
			strTemp += "			oSubject.changeSubject(ObserEvt.ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Issue concreteSubject ObserEvt_Moved...\");\n";
			strTemp += "			Console.WriteLine(\"...only oObservingA cares\");\n";
			strTemp += "			oSubject.changeSubject(ObserEvt.ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Issue secondSubject ObserEvt_Change...\");\n";
			strTemp += "			Console.WriteLine(\"...only oObservingA cares\");\n";
			strTemp += "			oSubject2.changeSubject(ObserEvt.ObserEvt_Change);\n";
			strTemp += "\n";
			strTemp += "			Console.WriteLine(\" \");\n";
			strTemp += "			Console.WriteLine(\"Issue secondSubject ObserEvt_Moved...\");\n";
			strTemp += "			Console.WriteLine(\"...only oObservingB cares\");\n";
			strTemp += "			oSubject2.changeSubject(ObserEvt.ObserEvt_Moved);\n";
			strTemp += "\n";
			strTemp += "			// Wait for user to signal they are done\n";
			strTemp += "			Console.Write(\"\\nPress an key to quit... \");\n";
			strTemp += "			Console.ReadKey();\n";
			strTemp += "		}\n";
			strTemp += "	}\n";
			strTemp += "}\n";
			strTemp += "\n";
			strTemp += "// ==========================================\n";
			AddSrcCSharp(strTemp, 0);

			DoneExplainPage();
		}

		/// <summary>
		/// Builds five work pages: create subjects, create observers, register them, trigger
		/// changes and show the console output. Only C++ snippets are added on these pages.
		/// </summary>
		void MakeWatchPages()
		{
			string		strTemp;

			// Pages that walk through the test and show its output.
			_iNumWatchSteps = 0;
			// The counter is reset before the first work page, so the total in the constructor
			// counts these pages separately from the explain pages.
			CreateWorkPage();
			AddDescr1("WATCHING IT WORK - Checking the result.\n\n");
			
			AddDescr1("First we create the two objects that we will be observing.");
			// These snippets name the subjects oFirstSubject and oSecondSubject, unlike oSubject
			// and oSubject2 in the test listing; they hold the same kinds of objects.
			AddCodeCpp("concreteSubject   *oFirstSubject;");
			AddCodeCpp("secondSubject   *oSecondSubject;");
			AddCodeCpp("   ");
			AddCodeCpp("// Create the subjects that will be observed");
			AddCodeCpp("oFirstSubject = new concreteSubject();");
			AddCodeCpp("oSecondSubject = new secondSubject();");
			DoneWorkPage();

			CreateWorkPage();
			AddDescr1("WATCHING IT WORK - step 2\n\n");
			AddDescr1("Now, we create the two observers that want to observe the two ");
			AddDescr1("subjects that we just created.");
			AddCodeCpp("observingA   *oObservingA;");
			AddCodeCpp("observingB   *oObservingB;");
			AddCodeCpp("   ");
			AddCodeCpp("// Create the observers");
			AddCodeCpp("oObservingA = new observingA();");
			AddCodeCpp("oObservingB = new observingB();");
			DoneWorkPage();

			CreateWorkPage();
			AddDescr1("WATCHING IT WORK - step 3\n\n");
			AddDescr1("We now register the two observers with the two subjects. ");
			AddDescr1("We pass it the observer as well as the bit mask for the events that we want to ");
			AddDescr1("be notified about.");
			AddCodeCpp("// Register the observers with the subjects,");
			AddCodeCpp("// for events the observers care about");
			// This page registers through registerObserver on the subjects, the call that
			// subscribe makes in the C++ listings, so the same masks 3, 1, 1 and 2 take effect
			// without the subscribe printout.
			AddCodeCpp("oFirstSubject->registerObserver(oObservingA,ObserEvt_Change | ObserEvt_Moved);");
			AddCodeCpp("oFirstSubject->registerObserver(oObservingB,ObserEvt_Change);");
			AddCodeCpp("oSecondSubject->registerObserver(oObservingA,ObserEvt_Change);");
			AddCodeCpp("oSecondSubject->registerObserver(oObservingB,ObserEvt_Moved);");
			DoneWorkPage();

			CreateWorkPage();
			AddDescr1("WATCHING IT WORK - step 4\n\n");
			AddDescr1("Now trigger a change in the subject and watch the observer get notified.\n\n");
			AddDescr1("Notice that the 'changeSubject' function in the 'subject' base class actually handles ");
			AddDescr1("the call, no need to duplicate code in all derived classes.");
			// Two of the four changes are shown: concreteSubject Change reaches both observers,
			// and secondSubject Moved reaches only observingB.
			AddCodeCpp("oFirstSubject->changeSubject(ObserEvt_Change);");
			AddCodeCpp("oSecondSubject->changeSubject(ObserEvt_Moved);");
			DoneWorkPage();

			CreateWorkPage();
			// The results text is the console output of the full C# test program, covering all
			// four changes; its lines come from the WriteLine calls in the listings, so changing a
			// listing's messages means changing this text to match.
			strTemp = "WATCHING IT WORK - results\n";
			strTemp += "\n";
			strTemp += "Create 2 subjects and 2 observers...\n";
			strTemp += "subject constructor called\n";
			strTemp += "concreteSubject constructor called, ID is 1\n";
			strTemp += "subject constructor called\n";
			strTemp += "secondSubject constructor called, ID is 2\n";
			strTemp += "observingA constructor called\n";
			strTemp += "observingB constructor called\n";
			strTemp += "\n";
			strTemp += "Subscribe interest...\n";
			// "evtMask 3" is Change | Moved = 1 | 2 printed by evtMask.ToString(), and the subject
			// names come from oSubject.ToString().
			strTemp += "observingA subscribe called, evtMask 3, for Patterns.concreteSubject\n";
			strTemp += "observingA subscribe called, evtMask 1, for Patterns.secondSubject\n";
			strTemp += "observingB subscribe called, evtMask 1, for Patterns.concreteSubject\n";
			strTemp += "observingB subscribe called, evtMask 2, for Patterns.secondSubject\n";
			strTemp += "\n";
			strTemp += "Issue changes...\n";
			strTemp += "\n";
			strTemp += "Issue concreteSubject ObserEvt_Change...\n";
			strTemp += "...both oObservingA and oObservingB care\n";
			strTemp += "subject changeSubject called, ObserEvt_Change\n";
			// Each change first builds a simpleEventArgs, whose constructor prints before any
			// observer is called; each observer then calls getID, which prints one more line
			// before its ID line.
			strTemp += "simpleEventArgs constructor called, iEvt of ObserEvt_Change\n";
			strTemp += "observingA observedChange called, ObserEvt_Change\n";
			strTemp += "subject getID called, return Patterns.concreteSubject\n";
			strTemp += "...id = 1, concreteSubject\n";
			strTemp += "observingB observedChange called, ObserEvt_Change\n";
			strTemp += "subject getID called, return Patterns.concreteSubject\n";
			strTemp += "...id = 1, concreteSubject\n";
			strTemp += "\n";
			strTemp += "Issue concreteSubject ObserEvt_Moved...\n";
			strTemp += "...only oObservingA cares\n";
			strTemp += "subject changeSubject called, ObserEvt_Moved\n";
			strTemp += "simpleEventArgs constructor called, iEvt of ObserEvt_Moved\n";
			strTemp += "observingA observedChange called, ObserEvt_Moved\n";
			strTemp += "subject getID called, return Patterns.concreteSubject\n";
			strTemp += "...id = 1, concreteSubject\n";
			strTemp += "\n";
			strTemp += "Issue secondSubject ObserEvt_Change...\n";
			strTemp += "...only oObservingA cares\n";
			strTemp += "subject changeSubject called, ObserEvt_Change\n";
			strTemp += "simpleEventArgs constructor called, iEvt of ObserEvt_Change\n";
			strTemp += "observingA observedChange called, ObserEvt_Change\n";
			strTemp += "subject getID called, return Patterns.secondSubject\n";
			strTemp += "...id = 2, secondSubject\n";
			strTemp += "\n";
			strTemp += "Issue secondSubject ObserEvt_Moved...\n";
			strTemp += "...only oObservingB cares\n";
			strTemp += "subject changeSubject called, ObserEvt_Moved\n";
			strTemp += "simpleEventArgs constructor called, iEvt of ObserEvt_Moved\n";
			strTemp += "observingB observedChange called, ObserEvt_Moved\n";
			strTemp += "subject getID called, return Patterns.secondSubject\n";
			strTemp += "...id = 2, secondSubject\n";
			strTemp += "\n";
			strTemp += "Press an key to quit...\n";
			strTemp += "\n";

			// The whole results block goes in one AddDescr1 call, while the step pages add their
			// text in several calls.
			AddDescr1(strTemp);
			DoneWorkPage();
		}
	}
}
