/*
 * Drives the whole app through its entry point with scripted actions on standard input and
 * compares the screens it prints, and checks FaceHelper and UIHelper directly. Run redirects the
 * console, invokes Main and restores the console afterwards, so screens, picker prompts and dialog
 * lines arrive in one string in print order. Expected text is assembled from the MainPage and
 * Result screens and the Pick prompt, with photos from a data folder beside the test binaries. The
 * constructor runs before each test.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HowOld.Helpers;
using Microsoft.ProjectOxford.Face.Contract;
using Windows.Storage;
using Xunit;

namespace HowOld.Tests
{
    public class AppTests
    {
        const string Result = "== ResultPage ==\n[Try another]\n[Weibo]\n[WeChat]\n[Mail]\n";
        const string MainPage = "== MainPage ==\nHow old do you look?\n[Pick a photo]\n[About]\n";

        public AppTests()
        {
            // The usage log goes to a closed port on this machine.
            Environment.SetEnvironmentVariable("LOGRT_API_URL", "http://localhost:1/logrt/api/log/collection");
        }

        static string Data(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "data", name);
        }

        /// <summary>Runs the app as its user does: actions on standard input, the screens read back.</summary>
        static string Run(params string[] actions)
        {
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            var screens = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", actions) + "\n"));
            Console.SetOut(screens);
            try
            {
                // Main of the app's assembly is invoked with an empty argument array, so the run
                // happens inside this process on the redirected console.
                typeof(App).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            return screens.ToString();
        }

        static string Pick(string screens)
        {
            return screens + "Picker: type the path of a .jpg or .png file (an empty line cancels):\n";
        }

        [Fact]
        public void StartsOnMainPageAndAboutShowsTheVersionUntilBack()
        {
            // Back from About returns to a fresh MainPage, and an unknown button is reported
            // without leaving the screen. Back on MainPage, with nothing to return to, closes the
            // app.
            Assert.Equal(MainPage + "== About ==\nHowOld\nVersion 1.0.0.0\n" + MainPage + "There is no button \"Nothing\" on the screen.\nThe app closed.\n",
                Run("tap About", "back", "tap Nothing", "back"));
        }

        [Fact]
        public void APickedPhotoShowsEachFaceAndTryAnotherPicksTheNext()
        {
            // The face lines are indented two spaces because the items control prints each item's
            // template two spaces deeper. The PNG shows at 400x200 and the JPEG at 200x400.
            Assert.Equal(MainPage + Pick(MainPage)
                + Result + "(picture 400x200)\n  male\n  31 years old\n  female\n  27 years old\n" + Pick(MainPage)
                + Result + "(picture 200x400)\n  female\n  45 years old\n  male\n  8 years old\n",
                Run("tap Pick a photo", Data("two-faces.png"), "tap Try another", Data("two-faces.jpg")));
        }

        [Fact]
        public void APhotoWithoutFacesSaysNoFaceFound()
        {
            Assert.EndsWith(Result + "(picture 120x90)\nNo face found\n", Run("tap Pick a photo", Data("no-face.png")));
        }

        [Fact]
        public void TheResultIsCapturedAsAPngOfThePictureInHistory()
        {
            var history = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "HowOld", "history"));
            // Names present before the run let Single find the one new capture; Single fails if
            // the run wrote none or several.
            string[] before = history.Exists ? history.GetFiles().Select(f => f.Name).ToArray() : new string[0];

            Run("tap Pick a photo", Data("two-faces.jpg"));

            FileInfo capture = history.GetFiles().Single(f => !before.Contains(f.Name));
            Assert.Matches(@"^\d{4}-\d\d-\d\d-\d\d-\d\d-\d\d( \(\d+\))?\.png$", capture.Name);
            byte[] png = File.ReadAllBytes(capture.FullName);
            // A PNG stores its width and height as big-endian 32-bit integers at bytes 16 and 20.
            // A result of 200x400 is the size two-faces.jpg shows with.
            Assert.Equal(new[] { 200, 400 }, new[] { BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) });
        }

        [Fact]
        public void AFileThatIsNoPictureSaysSoAndAnEmptyPickChangesNothing()
        {
            // A file that cannot be read raises a dialog after the picker and still leads to the
            // result screen. An empty picker line cancels and leaves MainPage showing again.
            Assert.EndsWith(Pick(MainPage) + "dialog: The faces in this photo could not be read. Please try again.\n" + Result, Run("tap Pick a photo", Data("not-a-picture.png")));
            Assert.Equal(MainPage + Pick(MainPage) + MainPage, Run("tap Pick a photo", ""));
        }

        [Fact]
        public async Task FaceHelperPairsTheFileWithItsFaces()
        {
            StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///data/two-faces.png"));

            var result = await FaceHelper.DetectAsync(file);

            Assert.Same(file, result.File);
            Assert.Equal(new[] { "male 31", "female 27" }, result.Faces.Select(f => f.Attributes.Gender + " " + f.Attributes.Age));
        }

        [Fact]
        public void FaceRectanglesAreScaledIntoTheCentredDisplayBox()
        {
            var face = new Face
            {
                FaceId = Guid.NewGuid(),
                FaceRectangle = new FaceRectangle { Left = 40, Top = 30, Width = 80, Height = 100 },
                Attributes = new FaceAttribute { Gender = "male", Age = 31 }
            };

            // The expected boxes fit a scale of 300/400 = 0.75 with the shorter side centred. For
            // 400x200: Left 30, Top 22.5 + (300-150)/2 = 97.5 kept as 97, Width 60, Height 75. For
            // 200x400 the 75 offset moves to Left (105) and Top 22.5 becomes 22.
            Helper.Face wide = UIHelper.CalculateFaceRectangleForRendering(new[] { face }, 300, Tuple.Create(400, 200)).Single();
            Helper.Face tall = UIHelper.CalculateFaceRectangleForRendering(new[] { face }, 300, Tuple.Create(200, 400)).Single();

            Assert.Equal(new[] { 30, 97, 60, 75 }, new[] { wide.Left, wide.Top, wide.Width, wide.Height });
            Assert.Equal(new[] { 105, 22, 60, 75 }, new[] { tall.Left, tall.Top, tall.Width, tall.Height });
            Assert.Equal(new[] { face.FaceId.ToString(), "male", "31 years old" }, new[] { tall.FaceId, tall.Gender, tall.Age });
        }

        [Fact]
        public void WeChatGetsTheResultAndItsButtonWorksAgain()
        {
            long thumb = new FileInfo(Path.Combine(AppContext.BaseDirectory, "Assets", "Tiles", "HOWOLD_tile170_170.png")).Length;

            string screens = Run("tap Pick a photo", Data("two-faces.png"), "tap WeChat", "tap WeChat");

            // Two matches mean each of the two taps sent a message, so the button still works
            // after the first share.
            Assert.Equal(2, Regex.Matches(screens, "\nWeChat: image message \"How old do I look\\?\" \"See the age and gender of each face in my photo\\.\", thumb " + thumb + " bytes, image [1-9][0-9]* bytes\n").Count);
        }

        [Fact]
        public void AFailedWeChatReplyShowsShareFailed()
        {
            // Each temp file holds a reply for the open action. With errCode=0 no dialog appears;
            // errCode=-2 shows the failure dialog and then the result screen again.
            string ok = Path.GetTempFileName(), failed = Path.GetTempFileName();
            File.WriteAllText(ok, "errCode=0");
            File.WriteAllText(failed, "errCode=-2");

            Assert.DoesNotContain("dialog:", Run("tap Pick a photo", Data("two-faces.png"), "open " + ok));
            Assert.Contains("years old\ndialog: Sharing failed. Please try again.\n" + Result, Run("tap Pick a photo", Data("two-faces.png"), "open " + failed));
        }

        [Fact]
        public void WeiboPageShowsTheCaptureAndSharingPostsItAndGoesBack()
        {
            // Back from the Weibo page returns to the result screen; the second visit shares and
            // then returns to it as well.
            string screens = Run("tap Pick a photo", Data("two-faces.png"), "tap Weibo", "back", "tap Weibo", "tap Share");

            const string weibo = "== ShareToWeiboPage ==\nShare to Weibo\n(picture 400x200)\n[Share]\n";
            Assert.Contains(weibo + Result, screens);
            Assert.Matches(Regex.Escape(weibo + "Weibo: post \"How old do I look? See the age and gender of each face in my photo.\" with picture ") + "[1-9][0-9]* bytes\n" + Regex.Escape(Result), screens);
        }

        [Fact]
        public void TheMailComposerGetsTheCapturedResult()
        {
            Assert.Matches("\nMail: subject \"How old do I look\\?\", body \"Here is how old the faces in my photo look\\.\", attachments [-0-9]+( \\(\\d+\\))?\\.png \\([1-9][0-9]* bytes\\)\n",
                Run("tap Pick a photo", Data("two-faces.png"), "tap Mail"));
        }
    }
}
