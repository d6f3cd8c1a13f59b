/*
 * Turns a stream of incoming characters into terminal events through a small state machine. Parse
 * pulls characters from Next and dispatches on the current state: to Ground for text and C0
 * controls, to the escape branches, to Csi for control sequences, or into the printer-passthrough
 * buffer. Printable characters go through NationalCharsetMapper and are batched in m_Text. That
 * batch is emitted as one display event before any control takes effect, and again when input runs
 * out. The mapper finds replacements by binary search in a CharReplacement table, which it sorts
 * once with CharacterComparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Briderix.Emulation;

namespace Terminal.Internal {
    /// <summary>
    /// ECMA-48 parser: text, C0 controls, ESC and CSI sequences become the events of
    /// TerminalParser. A sequence cut between two Write calls completes on the next one, since
    /// state and the collected parameters are kept.
    /// </summary>
    class AnsiParser : TerminalParser {
        /// <summary>
        /// Also the value Parse returns for an ESC whose next character starts no sequence handled
        /// here.
        /// </summary>
        private const int ESC = 0x1B;
        /// <summary>
        /// Terminator of printer-controller mode. It must match byte for byte, so a terminator
        /// written with other parameters does not end the mode.
        /// </summary>
        private static readonly byte[] PrinterOff = { ESC, (byte)'[', (byte)'4', (byte)'i' };
        /// <summary>
        /// Each parser has its own mapper. It is called only from Ground, once per printable
        /// character.
        /// </summary>
        private NationalCharsetMapper m_Mapper = new NationalCharsetMapper();
        /// <summary>
        /// The run of printable characters gathered since the last flush. It is emptied by
        /// FlushText.
        /// </summary>
        private List<char> m_Text = new List<char>();
        /// <summary>
        /// Parameters of the current CSI sequence, in the order received. An empty parameter is
        /// stored as -1.
        /// </summary>
        private List<int> m_Params = new List<int>();
        /// <summary>
        /// -1 while no digit of the current parameter has been seen, so "default" stays distinct
        /// from an explicit 0.
        /// </summary>
        private int m_Param = -1;
        /// <summary>
        /// Set when a '?' appears anywhere in the current CSI sequence.
        /// </summary>
        private bool m_Private;
        /// <summary>
        /// Holds the '(', ')' or space that followed ESC until the final byte arrives, possibly on
        /// a later Parse call.
        /// </summary>
        private int m_Intermediate;
        /// <summary>
        /// The character that followed an unrecognised ESC, or -1 for none. Parse consumes it
        /// before reading any new input.
        /// </summary>
        private int m_Pending = -1;
        /// <summary>
        /// Bytes collected in printer-controller mode, including the terminator until it is
        /// stripped.
        /// </summary>
        private MemoryStream m_Print = new MemoryStream();

        /// <summary>
        /// Passes every setting to the base class; this class stores none of them itself.
        /// </summary>
        public AnsiParser(Encoding encoding, CursorKeys cursorKeys, KeyPad keyPad, string answer, NationalCharSet charset)
            : base(encoding, cursorKeys, keyPad, answer, charset) {
        }

        /// <summary>
        /// Identifies this parser's dialect to code that holds it only as a TerminalParser.
        /// </summary>
        public override TerminalType TerminalType { get { return TerminalType.Ansi; } }

        /// <summary>
        /// Returns -1 when the input is used up, or 27 for an ESC that starts no known sequence;
        /// the character after that ESC is then shown on the next call.
        /// </summary>
        public override int Parse() {
            // A character held back by the previous call is processed first, so it is not lost
            // when Parse returned early with ESC.
            int c = m_Pending;
            m_Pending = -1;
            if (c < 0)
                c = Next();
            // Each branch consumes exactly one character and leaves the state ready for the next
            // one. A loop pass therefore never re-reads a character.
            while (c != -1) {
                switch (state) {
                    case State.None:
                        Ground(c);
                        break;
                    case State.Escape:
                        // ESC [ enters CSI; the parameters are collected by Csi over the following
                        // characters.
                        if (c == '[') {
                            StartCsi();
                        }
                        else if (c == '(' || c == ')' || c == ' ') {
                            // These three introducers each need one more character, so the choice
                            // is remembered until then.
                            m_Intermediate = c;
                            state = State.EscapeIntermediate;
                        }
                        else {
                            // When ESC is returned, m_Text is already empty, because Ground
                            // flushed the text before entering the Escape state.
                            state = State.None;
                            m_Pending = c;
                            return ESC;
                        }
                        break;
                    case State.EscapeIntermediate:
                        state = State.None;
                        // A space selects 7- or 8-bit controls; '(' designates register 0 and ')'
                        // designates register 1.
                        if (m_Intermediate == ' ')
                            ControlBitsSequence(c);
                        else
                            Designate(m_Intermediate == '(' ? 0 : 1, c);
                        break;
                    case State.Csi:
                        Csi(c);
                        break;
                    case State.PrinterController:
                        // In this mode every character is stored, including ESC. Nothing is
                        // interpreted until the terminator completes.
                        m_Print.WriteByte((byte)c);
                        // The check runs after each byte, so the mode ends on the exact byte that
                        // completes ESC [ 4 i.
                        if (EndsWith(m_Print, PrinterOff)) {
                            IsPrintPassthrough = false;
                            state = State.None;
                            // The terminator is cut off the payload. For example, "AB" followed by
                            // ESC [ 4 i leaves 6 bytes in the stream, and 2 are handed on.
                            byte[] bytes = new byte[m_Print.Length - PrinterOff.Length];
                            Array.Copy(m_Print.GetBuffer(), bytes, bytes.Length);
                            // The stream is reset only after the copy. The event therefore carries
                            // its own array, and the stream is ready for the next print job.
                            m_Print.SetLength(0);
                            PrinterControllerEvent?.Invoke(this, new ByteDataEventArgs(bytes));
                        }
                        break;
                }
                c = Next();
            }
            // Text still pending at the end of the input is emitted here. A run of text never
            // waits for the next call.
            FlushText();
            return -1;
        }

        /// <summary>
        /// Handles one character while no sequence is open: either it is appended to the text run,
        /// or the text is flushed and a control is acted on.
        /// </summary>
        private void Ground(int c) {
            // Anything from 0x20 up counts as text except 0x7F and 0x9B. For example, 0x41 and
            // 0xE9 are both mapped and queued, while 0x7F is dropped.
            if (c >= 0x20 && c != 0x7F && c != 0x9B) {
                m_Text.Add(m_Mapper.Character(NationalCharSet, (char)c));
                return;
            }
            // The flush comes before the control, so the display event for earlier text precedes
            // the cursor, bell or other event. Controls with no case below, such as tab, are
            // dropped but still end the text run.
            FlushText();
            switch (c) {
                case ESC:
                    state = State.Escape;
                    break;
                case 0x9B:
                    // The 8-bit CSI; under 7-bit ASCII Next has already folded it to ESC.
                    StartCsi();
                    break;
                case '\r':
                    // Carriage return sets the column to 0 and leaves the row as it is.
                    Cursor(0, 0, MoveCursor.Absolute, MoveCursor.None, false);
                    break;
                case '\n':
                    // Line feed is the only movement here that passes scroll as true. The row
                    // moves down one and the column is kept.
                    Cursor(0, 1, MoveCursor.None, MoveCursor.Relative, true);
                    break;
                case '\b':
                    // Backspace moves one column left, relative to the current position.
                    Cursor(-1, 0, MoveCursor.Relative, MoveCursor.None, false);
                    break;
                case 0x07:
                    SystemEvent?.Invoke(this, new SystemEventArgs(SysEvent.Bell));
                    break;
                case 0x05:
                    // ENQ replies with the configured answer string, encoded through Respond.
                    Respond(Answer);
                    break;
                case 0x0E:
                    // SO and SI raise the same kind of shift event, for register 1 and register 0
                    // respectively. The other two arguments are identical.
                    CharsetEvent?.Invoke(this, new GlShiftEventArgs(1, false, true));
                    break;
                case 0x0F:
                    CharsetEvent?.Invoke(this, new GlShiftEventArgs(0, false, true));
                    break;
            }
        }

        /// <summary>
        /// The reset is needed because m_Params and m_Param still hold the previous sequence.
        /// m_Intermediate is left alone, since Csi never reads it.
        /// </summary>
        private void StartCsi() {
            m_Params.Clear();
            m_Param = -1;
            m_Private = false;
            state = State.Csi;
        }

        private void Csi(int c) {
            if (c >= '0' && c <= '9') {
                // Digits build the number in base ten. For "12": -1 becomes 1, then 1 * 10 + 2 =
                // 12.
                m_Param = (m_Param < 0 ? 0 : m_Param * 10) + (c - '0');
                return;
            }
            if (c == ';') {
                // An empty field is stored as -1. For example, ESC [ ; 5 H gives [-1, 5].
                m_Params.Add(m_Param);
                m_Param = -1;
                return;
            }
            if (c == '?') {
                // The flag is not cleared by later characters, so a '?' after digits also marks
                // the sequence private.
                m_Private = true;
                return;
            }
            // Any other byte that is not a final byte is skipped and the sequence stays open. This
            // includes intermediates, ':', '<', '=', '>' and control characters.
            if (c < 0x40 || c > 0x7E)
                return;
            // Pushing the last parameter here means m_Params always has at least one entry, so
            // m_Params[0] below cannot be out of range.
            m_Params.Add(m_Param);
            // The state returns to None before dispatch, so an unrecognised final byte still ends
            // the sequence.
            state = State.None;
            int p0 = m_Params[0];
            // Counts default to 1: both an omitted value (-1) and 0 give n = 1, so ESC [ A and ESC
            // [ 0 A each move up one row.
            int n = p0 < 1 ? 1 : p0;
            switch (c) {
                case 'A':
                    Cursor(0, -n, MoveCursor.None, MoveCursor.Relative, false);
                    break;
                case 'B':
                    Cursor(0, n, MoveCursor.None, MoveCursor.Relative, false);
                    break;
                case 'C':
                    Cursor(n, 0, MoveCursor.Relative, MoveCursor.None, false);
                    break;
                case 'D':
                    Cursor(-n, 0, MoveCursor.Relative, MoveCursor.None, false);
                    break;
                case 'H':
                case 'f':
                    // One-based row;column on the wire, zero-based in the event.
                    int column = m_Params.Count > 1 && m_Params[1] > 1 ? m_Params[1] : 1;
                    Cursor(column - 1, n - 1, MoveCursor.Absolute, MoveCursor.Absolute, false);
                    break;
                case 'J':
                    // 1 erases above and 2 erases the whole display. Anything else, including an
                    // omitted value and values above 2, erases below.
                    Erase(p0 == 1 ? EraseEventArgs.EraseEvent.DisplayAllAbove : p0 == 2 ? EraseEventArgs.EraseEvent.DisplayAll : EraseEventArgs.EraseEvent.DisplayAllBelow, 0);
                    break;
                case 'K':
                    // Line erase uses the same split: 1 erases to the left, 2 erases the whole
                    // line, anything else erases to the right.
                    Erase(p0 == 1 ? EraseEventArgs.EraseEvent.LineToLeft : p0 == 2 ? EraseEventArgs.EraseEvent.LineAll : EraseEventArgs.EraseEvent.LineToRight, 0);
                    break;
                case 'X':
                    // Erases n characters to the right, defaulting to 1 by the rule above.
                    Erase(EraseEventArgs.EraseEvent.CharsToRight, n);
                    break;
                case 'm':
                    // Every parameter is passed on, with empty ones turned into 0. For example,
                    // ESC [ m gives [0] and ESC [ 1 ; ; 4 m gives [1, 0, 4].
                    int[] attributes = new int[m_Params.Count];
                    for (int i = 0; i < attributes.Length; i++)
                        attributes[i] = m_Params[i] < 0 ? 0 : m_Params[i];
                    AttributeEvent?.Invoke(this, new AttributesEventArgs(attributes, attributes.Length));
                    break;
                // Only ESC [ c and ESC [ 0 c get a reply; ESC [ ? c and ESC [ 1 c are ignored.
                case 'c':
                    // Primary device attributes: a VT100 with advanced video.
                    if (!m_Private && p0 <= 0)
                        Respond("\x1b[?1;2c");
                    break;
                case 'h':
                case 'l':
                    // Only the first parameter is tested, so ESC [ ? 1 ; 25 h changes nothing.
                    // Without the '?', 25 is ignored as well.
                    if (m_Private && p0 == 25)
                        ScreenEvent?.Invoke(this, new ScreenAttributeEventArgs(c == 'h' ? ScreenAttribute.ShowCursor : ScreenAttribute.HideCursor));
                    break;
                case 'n':
                    // The private flag is not checked here, so ESC [ ? 6 n also raises the event.
                    // No bytes are written from this method.
                    if (p0 == 6)
                        ReportEvent?.Invoke(this, new ReportEventArgs(ReportEventType.CursorPosition));
                    break;
                case 'i':
                    // Only parameter 5 enters printer mode. Other values of 'i' are ignored, and
                    // so is a stray ESC [ 4 i outside the mode.
                    if (p0 == 5) {
                        m_Print.SetLength(0);
                        IsPrintPassthrough = true;
                        state = State.PrinterController;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles ESC SP F and ESC SP G. Any other final character after the space is ignored
        /// without an event.
        /// </summary>
        private void ControlBitsSequence(int c) {
            if (c != 'F' && c != 'G')
                return;
            // The base-class setting is updated before the event is raised, so handlers see the
            // new value.
            ControlBits = c == 'F' ? ControlBits.SevenBit : ControlBits.EightBit;
            ParserEvent?.Invoke(this, new TerminalTypeEventArgs(TerminalLevel.VT220, ControlBits));
        }

        /// <summary>
        /// Turns a designation final character into an event for register 0 or 1. It does not
        /// change the NationalCharSet that Ground passes to the mapper.
        /// </summary>
        private void Designate(int register, int c) {
            // These defaults mean 'B' and '0' report charset US, and the national finals report
            // the National set together with their charset.
            VtCharSet vtcs = VtCharSet.National;
            NationalCharSet ncs = NationalCharSet.US;
            switch (c) {
                case 'B':
                    vtcs = VtCharSet.Ascii;
                    break;
                case '0':
                    vtcs = VtCharSet.DecSpecialGraphics;
                    break;
                case 'A':
                    ncs = NationalCharSet.British;
                    break;
                case 'K':
                    ncs = NationalCharSet.German;
                    break;
                case '=':
                    ncs = NationalCharSet.Swiss;
                    break;
                // Unknown final characters end the sequence without raising any event.
                default:
                    return;
            }
            CharsetEvent?.Invoke(this, new CharsetDesignateEventArgs(register, vtcs, ncs));
        }

        /// <summary>
        /// Sends one cursor event. The two MoveCursor values decide, per axis, whether x and y are
        /// absolute, relative or left unused.
        /// </summary>
        private void Cursor(int x, int y, MoveCursor mx, MoveCursor my, bool scroll) {
            CursorEvent?.Invoke(this, new CursorEventArgs(x, y, mx, my, scroll));
        }

        /// <summary>
        /// Every erase is raised with the Normal mode. The chars count matters only for
        /// CharsToRight and is 0 for the others.
        /// </summary>
        private void Erase(EraseEventArgs.EraseEvent e, int chars) {
            EraseEvent?.Invoke(this, new EraseEventArgs(e, Briderix.Emulation.Erase.Normal, chars));
        }

        /// <summary>
        /// Encodes with the parser's Encoding and sends the whole byte array in one WriteResponse
        /// event.
        /// </summary>
        private void Respond(string text) {
            byte[] response = Encoding.GetBytes(text);
            WriteResponse?.Invoke(this, new WriteResponseEventArgs(response, 0, response.Length));
        }

        /// <summary>
        /// Emits nothing when the run is empty, so controls in a row cause no empty display events.
        /// </summary>
        private void FlushText() {
            if (m_Text.Count == 0)
                return;
            // The characters are copied out before the list is cleared, so the array handed on is
            // not changed by later text.
            char[] chars = m_Text.ToArray();
            m_Text.Clear();
            DisplayEvent?.Invoke(this, new CharDataEventArgs(chars, chars.Length));
        }

        /// <summary>
        /// GetBuffer can be longer than the data, so the comparison is anchored at Length rather
        /// than at the end of the buffer.
        /// </summary>
        private static bool EndsWith(MemoryStream stream, byte[] tail) {
            if (stream.Length < tail.Length)
                return false;
            byte[] buffer = stream.GetBuffer();
            long start = stream.Length - tail.Length;
            for (int i = 0; i < tail.Length; i++)
                if (buffer[start + i] != tail[i])
                    return false;
            return true;
        }
    }

    /// <summary>
    /// Maps a byte of the incoming stream to its national replacement character, keyed by (charset,
    /// original char). The table must stay sorted with the same comparer that lookups use, or
    /// BinarySearch returns wrong or negative indices.
    /// </summary>
    class NationalCharsetMapper {
        /// <summary>
        /// Holds at most one entry per (charset, original char) pair; a duplicate would make
        /// BinarySearch return either match.
        /// </summary>
        List<CharReplacement> m_NationalCharacterTable = new List<CharReplacement>();
        /// <summary>
        /// The same comparer instance serves both the sort and the search, which keeps their
        /// orderings identical.
        /// </summary>
        CharacterComparer Comparer = new CharacterComparer();
        public NationalCharsetMapper() {
            // Entries are (charset, original code, replacement code). Original codes are the 7-bit
            // positions 0x23, 0x40, 0x5B to 0x5F, 0x60 and 0x7B to 0x7E; any other byte passes
            // through unchanged.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.British, 0x23, 0xA3));
            // Rows are grouped by charset here, but the source order does not matter: the sort at
            // the end orders them by the charset's enum value.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x40, 0xBE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5B, 0xFD));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5C, 0xBD));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5D, 0x7C));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7B, 0x22));
            // Replacement codes are UTF-16 values, so a replacement may lie above 0xFF, as 0x192
            // does here.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7C, 0x192));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7D, 0xBC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7E, 0x27));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5E, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x60, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7D, 0xE5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7E, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5B, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5D, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7C, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7E, 0x22));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5B, 0xE2));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5D, 0xEA));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5E, 0xEE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x60, 0xF4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7C, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7E, 0xFB));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5D, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7D, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7E, 0xDF));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5B, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5D, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x60, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7B, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7C, 0xF2));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7E, 0xEC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5B, 0xC6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5C, 0xD8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7B, 0xE6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7C, 0xF8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7D, 0xE5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5B, 0xC3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5C, 0xC7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5D, 0xD5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7B, 0xE3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7D, 0xF5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5B, 0xA1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5C, 0xD1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5D, 0xBF));
            // Substitution is a single lookup with no chaining. A replacement such as 0x60, which
            // is itself an original code in other sets, is returned as is.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7B, 0x60));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7C, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7D, 0xF1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7E, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x40, 0xC9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5E, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x60, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7D, 0xE5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7E, 0xFC));
            // Swiss is the one set with a row for all twelve original positions listed above.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x23, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5D, 0xEA));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5E, 0xEE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5F, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x60, 0xF4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7D, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7E, 0xFB));
            // Sorting once here is what allows the binary search in Character. Any entry added
            // after this line must be followed by another sort.
            m_NationalCharacterTable.Sort(Comparer);
        }

        /// <summary>
        /// Converts a char to its national substitute.
        /// </summary>
        public char Character(NationalCharSet ncs, char c) {
            // US has no entries in the table, so it returns before the search.
            if (ncs == NationalCharSet.US)
                return c;

            // The probe entry gets a replacement of 0 because the comparer ignores that field and
            // matches only on charset and original char.
            int index = m_NationalCharacterTable.BinarySearch(new CharReplacement(ncs, c, 0), Comparer);
            // A negative index means there is no entry for this pair, so the character is shown as
            // received.
            if (index < 0)
                return c;

            // The comparer returned 0 for this row, so it has the same charset and original char
            // as the probe.
            CharReplacement substitution = m_NationalCharacterTable[index];
            return substitution.ReplacementChar;
        }

        /// <summary>
        /// Orders entries by charset first, then by original char. The replacement char is
        /// deliberately left out so that a probe entry can match a real one.
        /// </summary>
        class CharacterComparer : IComparer<CharReplacement> {
            #region IComparer<CharReplacement> Members

            /// <summary>
            /// The enum values are compared numerically first, then the original chars. For
            /// example, (German, 0x5B) against (German, 0x7B) returns -1.
            /// </summary>
            public int Compare(CharReplacement x, CharReplacement y) {
                if (x.NationalCharSet > y.NationalCharSet)
                    return 1;
                if (x.NationalCharSet < y.NationalCharSet)
                    return -1;
                if (x.OriginalChar > y.OriginalChar)
                    return 1;
                if (x.OriginalChar < y.OriginalChar)
                    return -1;
                return 0;
            }
            #endregion
        }
    }

    /// <summary>
    /// Immutable table row. The int arguments go through Convert.ToChar, which throws
    /// OverflowException for values below 0 or above 0xFFFF.
    /// </summary>
    class CharReplacement {
        NationalCharSet m_NationalCharSet;
        char m_OriginalChar;
        char m_ReplacementChar;
        /// <summary>
        /// Calls from Character pass a char, which always fits. Only table values could fall
        /// outside the range that Convert.ToChar accepts.
        /// </summary>
        public CharReplacement(NationalCharSet ncs, int orig, int newchar) {
            m_NationalCharSet = ncs;
            m_OriginalChar = Convert.ToChar(orig);
            m_ReplacementChar = Convert.ToChar(newchar);
        }
        public NationalCharSet NationalCharSet { get { return m_NationalCharSet; } }
        public char OriginalChar { get { return m_OriginalChar; } }
        public char ReplacementChar { get { return m_ReplacementChar; } }
    }
}
