namespace Terminal.Internal {
    /// <summary>
    /// Where the parser is within a control sequence; None is the ground state.
    /// </summary>
    enum State {
        None,
        Escape,
        EscapeIntermediate,
        Csi,
        PrinterController
    }
}
