/*
 * Feeds ASCII text to an AnsiParser and records each raised event as one line of text, in order,
 * then compares the lines. xUnit builds a new instance for every test, so the event list and
 * parser start fresh each time. The tests cover a run of mixed sequences, sequences split over
 * writes, national replacement of text, and printer controller pass-through.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Briderix.Emulation;
using Terminal.Internal;
using Xunit;

namespace Terminal.Tests
{
    public class AnsiParserTests
    {
        private readonly List<string> events = new List<string>();
        /// <summary>
        /// "ok" is the reply the parser writes for ENQ (0x05).
        /// </summary>
        private readonly AnsiParser parser = new AnsiParser(Encoding.ASCII, CursorKeys.Normal, KeyPad.Numeric, "ok", NationalCharSet.US);

        public AnsiParserTests()
        {
            parser.DisplayEvent = (s, e) => events.Add("text " + new string(e.Characters, 0, e.Length));
            parser.CursorEvent = (s, e) => events.Add("cursor " + e);
            parser.EraseEvent = (s, e) => events.Add("erase " + e.Event + " " + e.Chars);
            parser.AttributeEvent = (s, e) => events.Add("sgr " + string.Join(",", e.Attributes.Take(e.Length)));
            parser.WriteResponse = (s, e) => events.Add("response " + Encoding.ASCII.GetString(e.Response, e.Offset, e.Count));
            parser.CharsetEvent = (s, e) =>
            {
                // Designations arrive as CharsetDesignateEventArgs with the set and national
                // charset, while a shift carries only the register.
                var d = e as CharsetDesignateEventArgs;
                events.Add(d != null ? "designate G" + d.Register + " " + d.VtCharSet + " " + d.Charset : "shift G" + e.Register);
            };
            parser.PrinterControllerEvent = (s, e) => events.Add("print " + Encoding.ASCII.GetString(e.Bytes));
        }

        private void Write(string text)
        {
            parser.Write(Encoding.ASCII.GetBytes(text));
        }

        [Fact]
        public void SequencesRaiseTheirEvents()
        {
            // ESC[3;5H is row 3, column 5, reported zero-based as X 4, Y 2. ESC[c is answered with
            // the device attributes and 0x05 with "ok". ESC(0 and ESC)K designate G0 and G1, and
            // 0x0E shifts to G1. CR sets X to 0 and LF moves Y by 1.
            Write("ab\x1b[3;5H\x1b[2J\x1b[4X\x1b[1;31m\x1b[c\x05\x1b(0\x1b)K\x0e\r\n");
            Assert.Equal(new[]
            {
                "text ab",
                "cursor X: 4 Y: 2 MoveX: Absolute MoveY: Absolute",
                "erase DisplayAll 0",
                "erase CharsToRight 4",
                "sgr 1,31",
                "response \x1b[?1;2c",
                "response ok",
                "designate G0 DecSpecialGraphics US",
                "designate G1 National German",
                "shift G1",
                "cursor X: 0 Y: 0 MoveX: Absolute MoveY: None",
                "cursor X: 0 Y: 1 MoveX: None MoveY: Relative",
            }, events);
        }

        [Fact]
        public void SequenceSplitAcrossWritesCompletes()
        {
            // The parameter 12 is cut between writes and ESC ends the second write alone. The
            // parser still yields a relative move of -12 and then sgr 0.
            Write("x\x1b[1");
            Write("2D\x1b");
            Write("[0m");
            Assert.Equal(new[] { "text x", "cursor X: -12 Y: 0 MoveX: Relative MoveY: None", "sgr 0" }, events);
        }

        [Fact]
        public void NationalCharSetAppliesToText()
        {
            parser.NationalCharSet = NationalCharSet.German;
            // With German set, '[' becomes Ä and '}' becomes ü in displayed text.
            Write("[}");
            Assert.Equal(new[] { "text \u00C4\u00FC" }, events);
        }

        [Fact]
        public void PrinterControllerPassesBytesThrough()
        {
            // ESC[5i starts printer controller mode. Everything after it, including ESC[2J, is
            // passed through untouched until ESC[4i, even when that sequence is split across
            // writes. The closing sequence is left out of the print bytes, and "z" after it is
            // normal text again.
            Write("\x1b[5ip\x1b[2Jq\x1b[");
            Write("4iz");
            Assert.Equal(new[] { "print p\x1b[2Jq", "text z" }, events);
        }
    }
}
