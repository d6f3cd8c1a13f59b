/*
 * Base for terminal emulators that turn bytes from the host into callbacks. Write appends incoming
 * bytes to an input stream and calls the subclass's Parse over and over. Parse pulls characters
 * through Next, which decodes them with the current encoding via a second stream and a
 * StreamReader. Parse then reports what it finds through the public delegate fields such as
 * DisplayEvent and CursorEvent. Mode settings such as control bits, cursor keys and keypad are
 * held here for the subclass to consult.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Briderix.Emulation;

namespace Terminal.Internal {
    abstract class TerminalParser {
        private CursorKeys m_CursorKeys;
        private KeyPad m_KeyPad;
        private NationalCharSet m_NationalCharSet;
        private ControlBits m_ControlBits;
        protected State state;
        /// <summary>
        /// m_Input holds raw bytes not yet parsed, and m_Decoded holds bytes fed one at a time to
        /// m_Reader so multi-byte characters can be assembled.
        /// </summary>
        private MemoryStream m_Input;
        private MemoryStream m_Decoded;
        private StreamReader m_Reader;
        private Encoding m_Encoding = Encoding.ASCII;
        private string m_Answer = string.Empty;

        public DisplayEventHandler m_DisplayEvent;
        public PrinterControllerEventHandler m_PrinterControllerEvent;
        public CursorEventHandler m_CursorEvent;
        public AttributeEventHandler m_AttributeEvent;
        public EraseEventHandler m_EraseEvent;
        public WriteResponseEventHandler m_WriteResponse;
        public SystemEventHandler m_SystemEvent;
        public ScreenEventHandler m_ScreenEvent;
        public CharsetEventHandler m_CharsetEvent;
        public ParserEventHandler m_ParserEvent;
        public ReportEventHandler m_ReportEvent;
        /// <summary>
        /// When set, Next returns raw bytes without decoding or control byte mapping.
        /// </summary>
        public bool IsPrintPassthrough;

        public abstract int Parse();
        public abstract TerminalType TerminalType { get; }

        public TerminalParser(Encoding encoding, CursorKeys cursorKeys, KeyPad keyPad, string answer, NationalCharSet charset) {
            m_Encoding = encoding;
            m_CursorKeys = cursorKeys;
            m_KeyPad = keyPad;
            m_Answer = answer;
            m_NationalCharSet = charset;
            m_Decoded = new MemoryStream();
            m_Input = new MemoryStream();
            m_Reader = new StreamReader(m_Decoded, m_Encoding);
        }

        public virtual void Write(byte[] b) {
            Write(b, 0, b.Length);
        }

        public virtual void Write(byte[] b, int index, int count) {
            // Once all earlier input has been read, the stream is emptied so it does not keep
            // growing.
            if (m_Input.Length == m_Input.Position)
                m_Input.SetLength(0);
            // The position is put back after writing so Parse starts reading at the new bytes.
            long position = m_Input.Position;
            m_Input.Write(b, index, count);
            m_Input.Position = position;
            int result = 1;
            // The loop ends only when Parse returns a negative value. An exception resets state to
            // None, and parsing carries on from wherever the stream position was left.
            while (result >= 0) {
                try {
                    result = Parse();
                    if (result == 27)
                        DisplayEvent(this, new CharDataEventArgs(new char[] { '\\', 'e' }, 3));
                }
                catch (Exception) {
                    state = State.None;
                }
            }
        }

        /// <summary>
        /// True when m_Decoded has no unread bytes left.
        /// </summary>
        public bool EndOfStream { get { return m_Decoded.Position == m_Decoded.Length; } }

        public byte[] GetRemainingBytes() {
            // Reading advances m_Input to its end, so the returned bytes will not be parsed again.
            int count = (int)(m_Input.Length - m_Input.Position);
            byte[] remaining = new byte[count];
            m_Input.Read(remaining, 0, count);
            return remaining;
        }

        public Encoding Encoding {
            get { return m_Encoding; }
            set {
                m_Encoding = value;
                // The result is discarded; the call only moves m_Input to its end before a new
                // reader is built on m_Decoded for the new encoding.
                GetRemainingBytes();
                m_Reader = new StreamReader(m_Decoded, m_Encoding);
            }
        }

        public DisplayEventHandler DisplayEvent { get { return m_DisplayEvent; } set { m_DisplayEvent = value; } }
        public PrinterControllerEventHandler PrinterControllerEvent { get { return m_PrinterControllerEvent; } set { m_PrinterControllerEvent = value; } }
        public CursorEventHandler CursorEvent { get { return m_CursorEvent; } set { m_CursorEvent = value; } }
        public AttributeEventHandler AttributeEvent { get { return m_AttributeEvent; } set { m_AttributeEvent = value; } }
        public EraseEventHandler EraseEvent { get { return m_EraseEvent; } set { m_EraseEvent = value; } }
        public WriteResponseEventHandler WriteResponse { get { return m_WriteResponse; } set { m_WriteResponse = value; } }
        public SystemEventHandler SystemEvent { get { return m_SystemEvent; } set { m_SystemEvent = value; } }
        public ScreenEventHandler ScreenEvent { get { return m_ScreenEvent; } set { m_ScreenEvent = value; } }
        public CharsetEventHandler CharsetEvent { get { return m_CharsetEvent; } set { m_CharsetEvent = value; } }
        public ParserEventHandler ParserEvent { get { return m_ParserEvent; } set { m_ParserEvent = value; } }
        public ReportEventHandler ReportEvent { get { return m_ReportEvent; } set { m_ReportEvent = value; } }

        public ControlBits ControlBits { get { return m_ControlBits; } set { m_ControlBits = value; } }
        public CursorKeys CursorKeys { get { return m_CursorKeys; } set { m_CursorKeys = value; } }
        public KeyPad KeyPad { get { return m_KeyPad; } set { m_KeyPad = value; } }
        public string Answer { get { return m_Answer; } set { m_Answer = value; } }
        public NationalCharSet NationalCharSet { get { return m_NationalCharSet; } set { m_NationalCharSet = value; } }

        /// <summary>
        /// Returns the next character of the input, decoding multi-byte sequences with the current encoding.
        /// </summary>
        public int Next() {
            // Characters the reader has already decoded are served before any new byte is read.
            if (!m_Reader.EndOfStream)
                return m_Reader.Read();
            int c = m_Input.ReadByte();
            // ReadByte gives -1 at the end of input, and both that and 0 leave the loop and are
            // returned as they are.
            while (c > 0) {
                if (IsPrintPassthrough)
                    break;
                // Under seven-bit control and the ASCII code page, byte 0x9B is handed back as 27.
                if (c == 0x9B && ControlBits == ControlBits.SevenBit && Encoding.CodePage == Encoding.ASCII.CodePage)
                    c = 27;
                // With the ASCII code page every byte is returned undecoded.
                if (((c >= 0x84 && c <= 0x9F) || c == 27) && m_Decoded.Length - m_Decoded.Position + 1 == 0 || Encoding.CodePage == Encoding.ASCII.CodePage)
                    break;
                // Otherwise the byte is fed to the decoder stream, which is emptied first once
                // fully read, and the position is put back so the reader sees the byte.
                if (m_Decoded.Position == m_Decoded.Length)
                    m_Decoded.SetLength(0);
                long position = m_Decoded.Position;
                m_Decoded.WriteByte((byte)c);
                m_Decoded.Position = position;
                // If the bytes fed so far complete a character the reader returns it; otherwise
                // the next raw byte is fed in.
                if (!m_Reader.EndOfStream) {
                    c = m_Reader.Read();
                    break;
                }
                c = m_Input.ReadByte();
            }
            return c;
        }

        /// <summary>
        /// The base parser handles no keys and reports false, and a subclass can override it.
        /// </summary>
        public virtual bool SendKey(Keys key, bool shift, bool control, bool extended) {
            return false;
        }

        public delegate void CursorEventHandler(object sender, CursorEventArgs args);
        public delegate void DisplayEventHandler(object sender, CharDataEventArgs args);
        public delegate void PrinterControllerEventHandler(object sender, ByteDataEventArgs args);
        public delegate void AttributeEventHandler(object sender, AttributesEventArgs args);
        public delegate void EraseEventHandler(object sender, EraseEventArgs args);
        public delegate void WriteResponseEventHandler(object sender, WriteResponseEventArgs args);
        public delegate void SystemEventHandler(object sender, SystemEventArgs args);
        public delegate void ScreenEventHandler(object sender, ScreenAttributeEventArgs args);
        public delegate void CharsetEventHandler(object sender, RegisterEventArgs args);
        public delegate void ParserEventHandler(object sender, TerminalTypeEventArgs args);
        public delegate void ReportEventHandler(object sender, ReportEventArgs args);
    }
}
