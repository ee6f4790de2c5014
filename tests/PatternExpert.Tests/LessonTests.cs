/*
 * Builds lessons without WPF and reads their content back through GetPage and GetNumSteps. The
 * tests check the step count rule, the picture bytes, and the exact text that the Create, Add and
 * Done calls leave on chosen pages. They also check how DonePage carries listings from page to
 * page, and that every listing and snippet is well formed and in its own language.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using PatternExpert.Content.Patterns;
using Xunit;

namespace PatternExpert.Tests
{
    /// <summary>
    /// Builds the lessons as the side bar does and reads their pages back. Showing a step needs
    /// WPF, which does not run here; building the pages does not.
    /// </summary>
    public class LessonTests
    {
        /// <summary>
        /// Returns new instances on each call, and each constructor builds all of its pages, so no
        /// test sees pages left by another; a lesson missing from this list goes unchecked by the
        /// loops below.
        /// </summary>
        private static PatternBase[] AllLessons() => new PatternBase[]
        {
            new AbstractFactory(), new Builder(), new FactorySimple(), new FactoryCreators(),
            new PrototypeSimple(), new SingletonSimple(),
            new Adaptor(), new Bridge(), new Composite(), new DecoratorPat(), new Facade(),
            new Flyweight(), new Proxy(),
            new ChainOfRespon(), new CommandUndo(), new Interpreter(), new IteratorSimple(),
            new Mediator(), new Memento(), new ObserverSimple(), new State(), new Strategy(),
            new TemplateMethod(), new Visitor(),
        };

        [Fact]
        public void EveryLessonInTheTreeHasTwoStepsMoreThanItsPagesAndAPicture()
        {
            // _Picture is protected, so it is read through reflection on PatternBase itself, which
            // finds the field whatever subclass the lesson is.
            FieldInfo picture = typeof(PatternBase).GetField("_Picture", BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (PatternBase lesson in AllLessons())
            {
                // Counts pages by probing from step 2 until GetPage returns null; with 13 pages,
                // steps 2 to 14 give pages and step 15 ends the loop.
                int pages = 0;
                while (lesson.GetPage(2 + pages) != null)
                    pages++;

                Assert.True(pages > 0, lesson.GetType().Name);
                Assert.Null(lesson.GetPage(1));
                // PatternBase never computes _NumOfSteps from _pages, since each lesson sets it,
                // so this catches a lesson whose count disagrees: 13 pages plus header and
                // overview must give 15.
                Assert.Equal(2 + pages, lesson.GetNumSteps());
                // The overview step decodes these bytes as a PNG.
                byte[] png = (byte[])picture.GetValue(lesson);
                // The range slice throws if the picture is shorter than four bytes, and a null
                // picture throws before it; these bytes open the PNG signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[..4]);
            }
        }

        [Fact]
        public void SingletonPagesHoldWhatWasAddedBetweenCreateAndDone()
        {
            SingletonSimple lesson = new SingletonSimple();
            // 15 steps mean 13 pages, steps 2 to 14 mapping to _pages[0] to _pages[12].
            Assert.Equal(15, lesson.GetNumSteps());

            PatternPage first = lesson.GetPage(2);
            Assert.Equal(new[] { "class singleton" }, first.Headings);
            Assert.StartsWith("First we create a new class", first.Description);
            Assert.Equal(new[] { "class singleton", "{", "public:", "   singleton(void);   // Constructor",
                                 "   ~singleton(void);   // Destructor", "};" }, first.CodeCpp);
            Assert.Equal("public class singleton", first.CodeCSharp[0]);
            Assert.Equal(6, first.CodeCSharp.Count);
            Assert.StartsWith("#pragma once\n", first.SrcCpp);
            Assert.Contains("public static singleton Instance", first.SrcCSharp);

            // The second page adds no listing, so it shows the first page's.
            PatternPage second = lesson.GetPage(3);
            Assert.Empty(second.Headings);
            Assert.Equal("   private singleton()", second.CodeCSharp[2]);
            // Same checks reference identity: DonePage copies the earlier page's reference when
            // SrcCpp was left null, so the two pages share one string object.
            Assert.Same(first.SrcCpp, second.SrcCpp);
            Assert.Same(first.SrcCSharp, second.SrcCSharp);

            // The last explain page sets the test program, which the watch pages after it carry.
            PatternPage lastExplain = lesson.GetPage(10);
            Assert.StartsWith("* Now we create a small test fragment", lastExplain.Description);
            Assert.Contains("int _tmain", lastExplain.SrcCpp);
            PatternPage firstWatch = lesson.GetPage(11);
            Assert.StartsWith("WATCHING IT WORK - Checking the result.", firstWatch.Description);
            Assert.Equal("first = singleton::getInstance();", firstWatch.CodeCpp[2]);
            Assert.Same(lastExplain.SrcCpp, firstWatch.SrcCpp);
            Assert.StartsWith("WATCHING IT WORK - results", lesson.GetPage(14).Description);
            // Step 15 is a valid step, the overview, yet it has no page, so GetPage returns null.
            Assert.Null(lesson.GetPage(15));
        }

        [Fact]
        public void ListingLineIsKeptAndCarriedWithItsListing()
        {
            Facade lesson = new Facade();

            // facade.cs is shown from line 3; the C++ tab keeps the page before's listing.
            PatternPage facade = lesson.GetPage(5);
            // The line is an index that ScrollToLine multiplies by the line height, 0 being the
            // top; the C++ line comes across with page 4's listing in DonePage.
            Assert.Equal(3, facade.SrcCSharpLine);
            Assert.Same(lesson.GetPage(4).SrcCpp, facade.SrcCpp);
            Assert.Equal(0, facade.SrcCppLine);

            // Step 7 inherits from step 6, and the line value 3 travels with the listing reference
            // through each DonePage.
            PatternPage next = lesson.GetPage(7);
            Assert.Same(lesson.GetPage(6).SrcCSharp, next.SrcCSharp);
            Assert.Equal(3, next.SrcCSharpLine);
        }

        [Fact]
        public void DescriptionsAreJoinedAndHeadingsNameTheirParents()
        {
            PatternPage watch = new TemplateMethod().GetPage(7);
            // AddDescr1 appends with no separator, so the blank lines must come from the added
            // text itself.
            Assert.Equal("WATCHING IT WORK - step 2\n\n" +
                         "The first call was not overridden in the derived class.\n\n" +
                         "When we make this call, the call goes to the base abstract class.", watch.Description);
            // A page may have no C# snippet; CreatePageView then shows an empty block under the C#
            // caption.
            Assert.Empty(watch.CodeCSharp);

            // AddSubClass leaves out whichever parent argument is empty, so a single parent gives
            // no stray comma.
            Assert.Equal(new[] { "class RefinedBridgeAPI : BridgeAPI" }, new Bridge().GetPage(6).Headings);
            Assert.Equal(new[] { "class leaf : component" }, new Composite().GetPage(3).Headings);
            Assert.Equal(new[] { "interface Iimplemention" }, new Bridge().GetPage(2).Headings);
        }

        [Fact]
        public void EveryListingFileClosesTheBracesItOpens()
        {
            // A listing may hold several files joined by a separator line and each is checked
            // alone; a null listing makes Split throw, so every page must have both listings, set
            // on it or on an earlier page.
            foreach (PatternBase lesson in AllLessons())
                for (int step = 2; lesson.GetPage(step) != null; step++)
                    foreach (string listing in new[] { lesson.GetPage(step).SrcCpp, lesson.GetPage(step).SrcCSharp })
                        foreach (string file in listing.Split("// =========================================="))
                        {
                            // Strings, characters and comments may hold braces of their own.
                            string code = Regex.Replace(file, @"""(\\.|[^""\\])*""|'(\\.|[^'\\])*'|//.*", "");
                            Assert.True(code.Count(c => c == '{') == code.Count(c => c == '}'), lesson.GetType().Name + ":" + file);
                        }
        }

        [Fact]
        public void SnippetsStayInTheirOwnLanguage()
        {
            foreach (PatternBase lesson in AllLessons())
                for (int step = 2; lesson.GetPage(step) != null; step++)
                {
                    // C# declares 'public Type name'; C++ writes 'public:' and 'Class::member'. Text in
                    // quotes is what a sample prints, so it may name either.
                    PatternPage page = lesson.GetPage(step);
                    // Needs a space then a word character, so 'public:' passes but 'public class
                    // x' fails.
                    Assert.DoesNotContain(page.CodeCpp, line => Regex.IsMatch(line, @"^\s*public \w"));
                    // Only '::' before the first double quote counts: a line printing "A::B"
                    // passes, while 'singleton::getInstance()' fails.
                    Assert.DoesNotContain(page.CodeCSharp, line => Regex.IsMatch(line, @"^[^""]*::"));
                }
        }
    }
}
