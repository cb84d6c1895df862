/// <summary>
/// Source panels of an import.
/// </summary>
public enum ImportTarget
{
    NieWybrano,
    Excel,
    Thumb
}

/// <summary>
/// Kinds of imported objects, each with its own field enum.
/// </summary>
public enum ImportDocumentKind
{
    Kh,
    KhDost,
    Tw,
    TwDost,
    Faktura,
    Pozycja
}

/// <summary>
/// Conditions of an import filter.
/// </summary>
public enum ImportOption
{
    MniejszeNizli,
    WiekszeNizli,
    Zawiera
}
