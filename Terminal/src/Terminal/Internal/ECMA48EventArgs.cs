/*
 * Defines the argument objects that TerminalParser passes to its event delegates as it parses
 * terminal output. They carry text and raw bytes to show or print, cursor moves, erases, attribute
 * lists, responses to send back, charset changes, reports and terminal level changes. Each one
 * stores its constructor arguments and exposes them through getters, and arrays are kept by
 * reference, not copied. GlShiftEventArgs and CharsetDesignateEventArgs derive from
 * RegisterEventArgs, so both travel through the single CharsetEventHandler and a handler tells
 * them apart by type.
 */
using System;
using Briderix.Emulation;

namespace Terminal.Internal {
    /// <summary>
    /// Carries a new terminal level and control bit setting, and is what ParserEventHandler
    /// receives.
    /// </summary>
    class TerminalTypeEventArgs : EventArgs {
        private ControlBits m_bits;
        private TerminalLevel m_terminallevel;

        public TerminalTypeEventArgs(TerminalLevel newterminal, ControlBits newbits) {
            m_terminallevel = newterminal;
            m_bits = newbits;
        }

        public TerminalLevel TerminalType { get { return m_terminallevel; } }
        public ControlBits ControlBits { get { return m_bits; } }
    }

    class ScreenAttributeEventArgs : EventArgs {
        private ScreenAttribute m_attrib;
        private int m_x, m_y;
        /// <summary>
        /// Without a position the event reports 0,0.
        /// </summary>
        public ScreenAttributeEventArgs(ScreenAttribute attrib) {
            m_attrib = attrib;
            m_x = 0;
            m_y = 0;
        }
        public ScreenAttributeEventArgs(ScreenAttribute attrib, int x, int y) {
            m_attrib = attrib;
            m_x = x;
            m_y = y;
        }
        public ScreenAttribute EventType { get { return m_attrib; } }
        public int X { get { return m_x; } }
        public int Y { get { return m_y; } }
    }

    class RegisterEventArgs : EventArgs {
        private int m_register;
        public RegisterEventArgs(int r) {
            m_register = r;
        }
        public int Register { get { return m_register; } }
    }

    class GlShiftEventArgs : RegisterEventArgs {
        private bool m_gl;
        public readonly bool singleShift;
        public GlShiftEventArgs(int r, bool ss, bool gl)
            : base(r) {
            m_gl = gl;
            singleShift = ss;
        }
        public bool GLRegister { get { return m_gl; } }
    }

    /// <summary>
    /// Carries both the VT and the national set given for register r.
    /// </summary>
    class CharsetDesignateEventArgs : RegisterEventArgs {
        private NationalCharSet m_charset;
        private VtCharSet m_vtcharset;
        public CharsetDesignateEventArgs(int r, VtCharSet vtcs, NationalCharSet ncs)
            : base(r) {
            m_charset = ncs;
            m_vtcharset = vtcs;
        }
        public NationalCharSet Charset { get { return m_charset; } }
        public VtCharSet VtCharSet { get { return m_vtcharset; } }
    }

    class AttributesEventArgs : EventArgs {
        private int[] m_attrs;
        private int m_length;
        /// <summary>
        /// len, not attrs.Length, bounds the entries to read, and the two may differ.
        /// </summary>
        public AttributesEventArgs(int[] attrs, int len) {
            m_attrs = attrs;
            m_length = len;
        }
        public int[] Attributes { get { return m_attrs; } }
        public int Length { get { return m_length; } }
    }

    class EraseEventArgs : EventArgs {
        private EraseEvent m_event;
        /// <summary>
        /// Chars is a public mutable field, unlike the other values, so any handler may change it
        /// before later handlers see it.
        /// </summary>
        public int Chars;
        public readonly Erase Erase;
        public EraseEventArgs(EraseEvent e, Erase erase, int chars) {
            m_event = e;
            Erase = erase;
            Chars = chars;
        }
        public EraseEvent Event { get { return m_event; } }

        public enum EraseEvent {
            DisplayAll,
            DisplayAllAbove,
            DisplayAllBelow,
            LineToRight,
            LineToLeft,
            LineAll,
            CharsToRight
        }
    }

    /// <summary>
    /// Raw bytes, kept undecoded, for the printer controller delegate.
    /// </summary>
    class ByteDataEventArgs : EventArgs {
        private byte[] m_bytes;
        public ByteDataEventArgs(byte[] b) {
            m_bytes = b;
        }
        public byte[] Bytes { get { return m_bytes; } }
    }

    class CharDataEventArgs : EventArgs {
        private char[] m_chars;
        private int m_length;
        /// <summary>
        /// l gives the count of characters to take from b, independent of b.Length.
        /// </summary>
        public CharDataEventArgs(char[] b, int l) {
            m_chars = b;
            m_length = l;
        }
        public char[] Characters { get { return m_chars; } }
        public int Length { get { return m_length; } }
    }

    class CursorEventArgs : EventArgs {
        private int m_x;
        private int m_y;
        private MoveCursor m_movex;
        private MoveCursor m_movey;
        private bool m_scroll;
        public CursorEventArgs(int xx, int yy, MoveCursor mx, MoveCursor my, bool scroll) {
            m_x = xx;
            m_y = yy;
            m_movex = mx;
            m_movey = my;
            m_scroll = scroll;
        }
        /// <summary>
        /// X and Y have setters, so a handler can rewrite the target position in place, while the
        /// move modes and Scroll stay fixed.
        /// </summary>
        public int X { get { return m_x; } set { m_x = value; } }
        public int Y { get { return m_y; } set { m_y = value; } }
        public MoveCursor MoveCursorX { get { return m_movex; } }
        public MoveCursor MoveCursorY { get { return m_movey; } }
        public bool Scroll { get { return m_scroll; } }
        /// <summary>
        /// Formats the position and move modes for tracing, and Scroll is left out.
        /// </summary>
        public override string ToString() {
            return "X: " + m_x.ToString() + " Y: " + m_y.ToString() + " MoveX: " + m_movex.ToString() + " MoveY: " + m_movey.ToString();
        }
    }

    class WriteResponseEventArgs : EventArgs {
        private byte[] m_response;
        private int m_offset;
        private int m_count;
        /// <summary>
        /// The response is the slice of b starting at o and c bytes long, in the manner of
        /// Stream.Write.
        /// </summary>
        public WriteResponseEventArgs(byte[] b, int o, int c) {
            m_response = b;
            m_offset = o;
            m_count = c;
        }
        public byte[] Response { get { return m_response; } }
        public int Offset { get { return m_offset; } }
        public int Count { get { return m_count; } }
    }

    class ReportEventArgs : EventArgs {
        private ReportEventType m_event;
        public ReportEventArgs(ReportEventType evt) {
            m_event = evt;
        }
        public ReportEventType ReportEvent { get { return m_event; } }
    }

    class SystemEventArgs : EventArgs {
        private SysEvent m_event;
        public SystemEventArgs(SysEvent se) {
            m_event = se;
        }
        public SysEvent SystemEvent { get { return m_event; } }
    }
}
