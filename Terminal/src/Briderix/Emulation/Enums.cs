namespace Briderix.Emulation {
    public enum ProxyType {
        None,
        Socks4
    }

    /// <summary>
    /// The 7-bit national replacement sets; US leaves every character as it is.
    /// </summary>
    public enum NationalCharSet {
        US,
        British,
        Dutch,
        Finnish,
        French,
        FrenchCanadian,
        German,
        Italian,
        NorwegianDanish,
        Portuguese,
        Spanish,
        Swedish,
        Swiss
    }

    /// <summary>
    /// Whether C1 controls are sent as ESC + letter (7-bit) or as single bytes (8-bit).
    /// </summary>
    public enum ControlBits {
        SevenBit,
        EightBit
    }

    public enum TerminalLevel {
        VT220
    }

    public enum TerminalType {
        Ansi
    }

    public enum ScreenAttribute {
        ShowCursor,
        HideCursor
    }

    public enum VtCharSet {
        Ascii,
        DecSpecialGraphics,
        National
    }

    public enum Erase {
        Normal
    }

    public enum MoveCursor {
        None,
        Absolute,
        Relative
    }

    public enum ReportEventType {
        CursorPosition
    }

    public enum SysEvent {
        Bell
    }

    public enum CursorKeys {
        Normal
    }

    public enum KeyPad {
        Numeric
    }
}
