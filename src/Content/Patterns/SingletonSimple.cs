/*
 * Builds the tutorial content for the Singleton pattern by filling fields and page lists inherited
 * from PatternBase. The constructor sets the title and descriptive texts, then calls
 * MakeExplainPages and MakeWatchPages, and last adds their two step counters into _NumOfSteps, so
 * those calls must come first. Each page is framed by a CreateExplainPage/DoneExplainPage or
 * CreateWorkPage/DoneWorkPage pair, and everything added between the pair goes to that page:
 * descriptions, C++ and C# code lines, and full sources. Explain pages build the class up step by
 * step. Work pages walk through three calls to the instance getter and then show the console
 * output those calls print.
 */
using System;


namespace PatternExpert.Content.Patterns
{
/// <summary>
/// Pattern singleton object
/// Info:  http://www.dofactory.com/Patterns/PatternSingleton.aspx
/// </summary>
class SingletonSimple : PatternBase
{
/// <summary>
/// Only assigns inherited state and builds pages, so every instance carries the full set of
/// Singleton pages as soon as it is constructed.
/// </summary>
public SingletonSimple()
{
   // Initialize basic info about this pattern
   _Header = "Singleton";
   _ToolTip = "Pattern: Singleton - Only one.";
   _title = "Singleton";
   _what = "Singleton - Only one.";
   _phrase = 
	   "Allow only 1 instance of a class and provide a single creation point for it.";
   // Tabs and blank-line breaks are embedded in the text, so it is meant to be shown as multi-line
   // text, with items a) to c) each starting a new paragraph.
   _why =
   "\tOnly one instance may be desirable for a number of reasons:" + 
"\n\n" + 
"a) Coordination of multiple classes, allowing for a common access point that " +
"all classes use such as a UI element or status logging to a file." +
"\n\n" +
"b) One set of hardware resources that are managed for multiple calling processes, " +
"such as one printer attached to a computer or sending sound clips to a single " +
"audio speaker." +
"\n\n" +
"c) Memory constraints that limit how many classes are active." +
"\n\n" +
"Printer is an example, you will want to have only one object in your program talking to " +
"the printer APIs.";

   // Image taken from the project's generated resource class; the property name must match a
   // resource entry or this line will not compile.
   _Picture = PatternExpert.Properties.Resources.Singleton;

   // Both builders reset their own counter to zero before adding pages, and the total computed
   // after them reads those counters. Both calls must therefore stay ahead of that sum, which also
   // adds a constant 2.
   MakeExplainPages();
   MakeWatchPages();

   // Set the number of steps this pattern is gonna go through
   _NumOfSteps = 2 + _iNumExplainSteps + _iNumWatchSteps;
}

/// Make the page for how this pattern is built.
//------------------------------------------------
private void MakeExplainPages()
{
	// Number of steps used in this one page
	_iNumExplainSteps = 0;

   // ======================================
   CreateExplainPage();

	// Registers the class name for this page; the lowercase name matches the class declared in
	// every listing below.
	AddClass( "singleton" );

   // c is reused through the whole method: first as a page description, then as each full source
   // text, then as the next page's description.
   string c =
   "First we create a new class, one that we will be making into a singleton.\n" +
	"This is a standard type class description, that we will modify.\n\n" +
	"We will be creating a standard one-only singleton.";
   // The AddCodeCpp and AddCodeCSharp lines that follow form parallel short snippets for the two
   // languages on the same page, while AddSrcCpp and AddSrcCSharp each take one complete source
   // text.
   AddDescr1(c);

	// Show all the code at once
	AddCodeCpp( "class singleton" );
	AddCodeCpp( "{" );
	AddCodeCpp( "public:" );
	AddCodeCpp( "   singleton(void);   // Constructor" );
	AddCodeCpp( "   ~singleton(void);   // Destructor" );
	AddCodeCpp( "};" );
	AddCodeCSharp( "public class singleton" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "   public singleton()" );
	AddCodeCSharp( "   {" );
	AddCodeCSharp( "   }" );
	AddCodeCSharp( "}" );

	// Shared header block, spliced into the C++ header, the C++ source and the C# source so all
	// three listings open with the same description.
	string c1 =
	"// Pattern: Singleton\n" +
	"// Object: singleton\n" +
	"// Purpose: Allow only 1 instance of a class and provide a \n" + 
	"// single creation point for it.\n" +
	"// Relationships: Base class, so none.\n" +
	"// Methods:\n" +		
	"//     Instance - supports 'get'\n";

	// Add all the source (.cs or .cpp)
	c =
	"#pragma once\n" + 
	"\n" +
	"#include <windows.h> // Needed for critical section call\n" +
	"\n" +
	"// File: singleton.h\n" +
	c1 +
	"\n" +
	"namespace Patterns\n" +
	"{\n\n" +
	"class singleton\n" +
	"{\n" +
	"public:\n" +
	"\t// Get the singleton\n" +
	"\tstatic singleton *getInstance();\n\n" +
	"protected:\n" +
	"\tsingleton();\n" +
	"\t//Prevent copies and copy constructor\n" +	
	"\tsingleton(const singleton&);\n" +
	"\tsingleton& operator=(const singleton&);\n\n" +
	"private:\n" +
	"\tstatic singleton *onlyInstance;\n" +
	"\tstatic CRITICAL_SECTION CriticalSection;\n" +
	"\tstatic bool CriticalSectionReady;\n" +
	"};\n\n" +
	"} // namespace Patterns\n\n" +
	"// ==========================================\n\n" +
	"#include <stdio.h>\n\n" +
	"// File: singleton.cpp\n" +
	c1 +
	"\n" +
	"#include \"singleton.h\"\n\n" +
	"namespace Patterns\n" +
	"{\n\n" +
	"singleton::singleton(void)\n" +
	"{\n" +
	"\tprintf(\"singleton constructor called\\n\");\n" +
	"}\n\n" +
	"// Holders for the instance and critical section\n" +
	"singleton *singleton::onlyInstance = 0;\n" +
	"CRITICAL_SECTION singleton::CriticalSection;\n" +
	"bool singleton::CriticalSectionReady = (InitializeCriticalSection(&singleton::CriticalSection), true);\n\n" +
	"singleton *singleton::getInstance()\n" +
	"{\n" +
	"\tprintf(\"singleton getInstance called\\n\");\n" +
	"\tEnterCriticalSection(&CriticalSection);\n" +
	"\tif (onlyInstance == 0)\n" +
	"\t{\n" +
	"\t\tprintf(\"create an instance\\n\");\n" +
	"\t\tonlyInstance = new singleton();\n" +
	"\t}\n" +
	"\telse\n" +
	"\t{\n" +
	"\t\tprintf(\"return the already created instance\\n\");\n" +
	"\t}\n" +
	"\n" +
	"\tLeaveCriticalSection(&CriticalSection); \n" +
	"\treturn onlyInstance;\n" +
	"}\n" +
	"\n" +
	"} // namespace Patterns\n" +
	"\n" +
	"// ==========================================\n";
	// The C++ listing serialises getInstance with a Windows critical section. The section is
	// initialised during static initialisation through the comma expression that sets
	// CriticalSectionReady. Every call enters the section before testing onlyInstance, so two
	// threads cannot both see 0 and each create an object.
	AddSrcCpp( c, 0 );

	c = "\n" +
	"using System;\n\n" +
	"// File: singleton.cs\n" +
	c1 +
	"\n" +
	"namespace Patterns\n" +
	"{\n\n" +
	"public class singleton\n" +
	"{\n\n" +
	"\t// Constructor\n" +
	"\tprivate singleton()\n" +
	"\t{\n" +
	"\t\tConsole.WriteLine(\"singleton constructor called\");\n" +
	"\t}\n\n" +
	"\t// Create or get the singleton object\n" +
	"\tpublic static singleton Instance\n" +
	"\t{\n" +
	"\t\tget\n" +
	"\t\t{\n" +
	"\t\t\tConsole.WriteLine(\"singleton get Instance called\");\n" +
	"\t\t\tif (oInstance == null)\n" +
	"\t\t\t{\n" +
	"\t\t\t\tlock (oSyncRoot) // Lock for thread safety\n" +
	"\t\t\t\t{\n" +
	"\t\t\t\t\t// Make sure null, possible race before 'lock'\n" +
	"\t\t\t\t\tif (oInstance == null)\n" +
	"\t\t\t\t\t{\n" +
	"\t\t\t\t\t\tConsole.WriteLine(\"create an instance\");\n" +
	"\t\t\t\t\t\toInstance = new singleton();\n" +
	"\t\t\t\t\t}\n" +
	"\t\t\t\t}\n" +
	"\t\t\t}\n" +
	"\t\t\telse\n" +
	"\t\t\t{\n" +
	"\t\t\t\tConsole.WriteLine(\"return the already created instance\");\n" +
	"\t\t\t}\n" +
	"\t\t\treturn oInstance;\n" +
	"\t\t}\n" +
	"\t}\n" +
	"\n" +
	"\t// Single instance\n" +
	"\tprivate static volatile singleton oInstance = null;\n" +
	"\t// Thread-safe locking\n" +
	"\tprivate static object oSyncRoot = new object();\n" +
	"}\n" +
	"}\n";

	// In the C# listing, the outer null test lets calls made after creation skip the lock. The
	// inner test inside lock handles two threads that both passed the outer test: the first
	// creates the object, and the second finds the field set and creates nothing. The constructor
	// is private, so only the property can create the object.
	AddSrcCSharp( c, 0 );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	// Second page: the C# snippet stops at the constructor line, showing only the declaration
	// whose access changed.
	c =
	"To make sure that this class is not created multiple times, " +
	"we change the constructor access from 'public' to 'private'.\n\n" +
	"It can no longer be created using the 'new' call to create an object.";
   AddDescr1(c);

	// Show all the code at once
	AddCodeCpp( "class singleton" );
	AddCodeCpp( "{" );
	AddCodeCpp( "private:" );
	AddCodeCpp( "   singleton(void);   // Constructor, protected from caller" );
	AddCodeCpp( "   ~singleton(void);   // Destructor" );
	AddCodeCpp( "};" );

	AddCodeCSharp( "public class singleton" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "   private singleton()" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	// Page introducing the static accessor; both snippets here use a method named getInstance.
	c =
	"Now we add a 'static' call that creates or gets an existing instance of this class.\n\n" +
	"'static' allows the creation to happen in the class without an instance having " +
	"been made yet.";

   AddDescr1(c);

	AddCodeCpp( "public:" );
	AddCodeCpp( "   // Create or get the singleton object" );
	AddCodeCpp( "   static singleton* getInstance(void);" );
	AddCodeCSharp( "   // Create or get the singleton object" );
	AddCodeCSharp( "   public static singleton getInstance()" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	// C#-only page: the property form offered here is the form the full C# source uses, under the
	// name Instance.
	c =
	"An alternative way to get the instance is to use a C# property " +
	"and a 'get' function.";
   AddDescr1(c);

	AddCodeCSharp( "// Create or get the singleton object" );
	AddCodeCSharp( "public static singleton instance" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "   get" );
	AddCodeCSharp( "   {" );
	AddCodeCSharp( "      //return instance here" );
	AddCodeCSharp( "   }" );
	AddCodeCSharp( "}" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	// The field is static, so the stored instance belongs to the class and is shared by every call
	// to the accessor.
	c = "Now add the private variable we need to hold the single instance.";
   AddDescr1(c);

	AddCodeCpp( "protected:" );
	AddCodeCpp( "   static singletonRef*  oInstance;   // Single instance" );
	AddCodeCSharp( "private static singleton  oInstance;  // Single instance" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	c =
	"Now we add the code for the 'get Instance' static method.\n\n" +
	"We see if one is already created, if so then just return that one." +
	"If none have been created yet, then create one and pass that one back.";
   // Lazy creation: the object is built only on the first call, while the field is still null (0
   // in C++), and later calls return the stored one. This snippet has no locking, which the next
   // two pages address.
   AddDescr1(c);

	AddCodeCpp( "singleton* singleton::getInstance(void)" );
	AddCodeCpp( "{" );
	AddCodeCpp( "   if (oInstance == 0)               // See if the object is around yet" );
	AddCodeCpp( "      oInstance = new singleton();   // Create the object" );
	AddCodeCpp( "   iReferenceCount++;               // Increase the reference count" );
	AddCodeCpp( "   return oInstance;               // Pass the object back" );
	AddCodeCpp( "}" );

	AddCodeCSharp( "// Create or get the singleton object" );
	AddCodeCSharp( "public static singleton instance" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "	get" );
	AddCodeCSharp( "	{" );
	AddCodeCSharp( "		if (oInstance == null)" );	
	AddCodeCSharp( "		{" );	
	AddCodeCSharp( "			oInstance = new singleton();" );	
	AddCodeCSharp( "		}" );	
	AddCodeCSharp( "		return oInstance;" );	
	AddCodeCSharp( "	}" );	
	AddCodeCSharp( "}" );	
	// ======================================
	DoneExplainPage();

   // ======================================
   CreateExplainPage();

   c =
	"To make this static function thread safe, we 'optionally' add in"+
	"creating the single instance at program startup instead of the first use.\n" +
	"Note that we have to make this variable 'readonly' for C#.\n" +
	"Other methods can be used to provide the thread-safe functionality if needed.\n";
   AddDescr1(c);

	// Eager form: a static readonly field initialiser runs once when the type is initialised, so
	// no lock is needed. The cost is that the object exists whether or not it is ever requested,
	// as the next page explains.
	AddCodeCSharp( "private static readonly singleton  oInstance = new singleton();\n" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	c =
	"The drawback of the previous method of making this thread-safe is that an "+
	"instance of the object is created even though we may never actually use it.\n\n"+
	"Some objects may only be created based on user interaction and in some cases "+
	"never be needed at all.\n\n" +
	"This is an alternate method of making it thread-safe.";
   AddDescr1(c);

	// The lock object is a private static field, so every caller locks on the same object. The
	// ellipses stand for the check and creation shown in full in the first page's C# source.
	AddCodeCSharp( "private static object oSyncRoot = new object();\n" );
	AddCodeCSharp( "..." );

	AddCodeCSharp( "lock(oSyncRoot)" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "   ..." );
	AddCodeCSharp( "}" );
	// ======================================
	DoneExplainPage();


   // ======================================
   CreateExplainPage();
	
	c =
	"* Now we create a small test fragment so we can walk through the "+
	"pattern to see how it works.";
   AddDescr1(c);

	// Only outlines of the entry points are shown as snippets; the complete test programs follow
	// as full sources.
	AddCodeCpp( "int _tmain(int argc, _TCHAR* argv[])" );
	AddCodeCpp( "{" );
	AddCodeCpp( "..." );
	AddCodeCpp( "}" );

	AddCodeCSharp( "static void Main(string[] args)" );
	AddCodeCSharp( "{" );
	AddCodeCSharp( "..." );
	AddCodeCSharp( "}" );

	// Cpp
	c =
	"\n#include <stdio.h>\n" +
	"#include <tchar.h>\n\n" +
	"#include \"singleton.h\"\n\n" +
	"using namespace Patterns;\n\n" +
	"int _tmain(int argc, _TCHAR* argv[])\n" +
	"{\n" +
	"\tsingleton *first = NULL;\n" +
	"\tsingleton *second = NULL;\n" +
	"\tsingleton *third = NULL;\n\n" +
	"\t// Get instance, first call so it creates the single instance\n" +
	"\tfirst = singleton::getInstance();\n\n" +
	"\t// Second call, so it just gets the already created instance\n" +
	"\tsecond = singleton::getInstance();\n\n" +
	"\t// Third call, so it just gets the already created instance\n" + 
	"\tthird = singleton::getInstance();\n\n" +
	"\t// Wait for user to signal they are done\n" +
	"\tprintf(\"\\nPress an key to quit...\");\n" +
	"\tgetchar();\n" +
	"\treturn 0;\n" +
	"}\n" +
	"\n" +
	"// ==========================================\n";
	// Trace of the C++ test: the first getInstance finds onlyInstance at 0 and creates the object,
	// and the second and third calls return that same pointer. As a result, first, second and
	// third end up holding the same address.
	AddSrcCpp( c, 0 );

	// C#
	c =
	"\nusing System;\n" +
	"using System.Collections.Generic;\n" +
	"using System.Linq;\n" +
	"using System.Text;\n\n" +
	"using Patterns;\n\n" +
	"namespace App_Singleton\n" +
	"{\n" +
	"\tclass Program\n" +
	"\t{\n" +
	"\t\tstatic void Main(string[] args)\n" +
	"\t\t{\n" +
	"\t\t\tsingleton first = null;\n" +
	"\t\t\tsingleton second = null;\n" +
	"\t\t\tsingleton third = null;\n\n" +
	"\t\t\t// Get instance, first call so it creates the single instance\n" +
	"\t\t\tfirst = singleton.Instance;\n" +
	"\n" +
	"\t\t\t// Second call, so it just gets the already created instance\n" +
	"\t\t\tsecond = singleton.Instance;\n\n" +
	"\t\t\t// Third call, so it just gets the already created instance\n" + 
	"\t\t\tthird = singleton.Instance;\n\n" +
	"\t\t\t// Wait for user to signal they are done\n" +
	"\t\t\tConsole.Write(\"\\nPress an key to quit... \");\n" +
	"\t\t\tConsole.ReadKey();\n" +
	"\t\t}\n" +
	"\t}\n" +
	"}\n" +
	"\n" +
	"// ==========================================\n";
	// The C# test reads Instance three times in sequence. Only the first read creates the object,
	// and the console output of the three reads is what the last work page lists.
	AddSrcCSharp( c, 0 );
	// ======================================
	DoneExplainPage();


}
 
/// Create the how it works (WatchPages)
//-----------------------------------
void MakeWatchPages()	
{
	// Number of steps used in WatchIt
	_iNumWatchSteps = 0;

   // ======================================
   CreateWorkPage();

	string c =
	"WATCHING IT WORK - Checking the result.\n" +
	"\n" +
	"Make a call and get the instance of the singleton.\n\n" +
	"If you walk into this call you will see the object being created.";
	// Work page 1 of 4: each of the first three pages repeats the three declarations and adds one
	// call, so each call is seen in the context of all three variables.
	AddDescr1( c );

	AddCodeCpp( "singleton *first = 0,  *second = 0,  *third = 0;" );
	AddCodeCpp( "   " );
	AddCodeCpp( "first = singleton::getInstance();" );
	AddCodeCSharp( "singleton  first = null;" );
	AddCodeCSharp( "singleton  second = null;" );
	AddCodeCSharp( "singleton  third = null;" );
	AddCodeCSharp( "   " );
	AddCodeCSharp( "first = singleton.getInstance();" );
	// ======================================
	DoneWorkPage();



   // ======================================
   CreateWorkPage();

	c =
	"WATCHING IT WORK - step 2\n" +
	"\n" +
	"Make another call and get the instance of the singleton.\n" +
	"If you walk into this call you will see the object returned that was created before.\n" +
	"You will also see that the two objects, 'first' and 'second' are identical.";
	// Second call: the instance field is already set, so the getter takes the else branch and
	// hands back the object created in step 1.
	AddDescr1( c );

	AddCodeCpp( "singleton *first = 0,  *second = 0,  *third = 0;" );
	AddCodeCpp( "   " );
	AddCodeCpp( "second = singleton::getInstance();" );
	AddCodeCSharp( "singleton  first = null;" );
	AddCodeCSharp( "singleton  second = null;" );
	AddCodeCSharp( "singleton  third = null;" );
	AddCodeCSharp( "   " );
	AddCodeCSharp( "second = singleton.getInstance();" );
	// ======================================
	DoneWorkPage();



   // ======================================
   CreateWorkPage();

	c =
	"WATCHING IT WORK - step 3\n" +
	"\n" +
	"Make another call and get the instance of the singleton.\n\n" +
	"If you walk into this call you will see the object returned that was created before.\n" +
	"You will also see that the two objects, 'first' and 'third' are identical.";
	// Third call: it follows the same path as step 2, so third refers to the same object as first
	// and second.
	AddDescr1( c );

	AddCodeCpp( "singleton *first = 0,  *second = 0,  *third = 0;" );
	AddCodeCpp( "   " );
	AddCodeCpp( "third = singleton::getInstance();" );
	AddCodeCSharp( "singleton  first = null;" );
	AddCodeCSharp( "singleton  second = null;" );
	AddCodeCSharp( "singleton  third = null;" );
	AddCodeCSharp( "   " );
	AddCodeCSharp( "third = singleton.getInstance();" );
	// ======================================
	DoneWorkPage();



   // ======================================
   CreateWorkPage();

	// Expected console output of the C# test, traced. Call 1 prints the getter line, finds null
	// and prints the create line, then the private constructor prints its own line. Calls 2 and 3
	// each print the getter line and the already-created line, and the quit prompt comes last.
	c =
	"WATCHING IT WORK - results\n" +
	"\n" +
	"singleton get Instance called\n" +
	"create an instance\n" +
	"singleton constructor called\n" +
	"singleton get Instance called\n" +
	"return the already created instance\n" +
	"singleton get Instance called\n" +
	"return the already created instance\n" +
	"\n" +
	"Press an key to quit...\n" +
	"\n";
	// No code lines are added to this page, so only the output text is shown.
	AddDescr1( c );
	// ======================================
	DoneWorkPage();

}
} // class SingletonSimple
} // namespace PatternExpert.Content.Patterns
