/*
 * Import field codes: SymbolKh is 1, and positions 1 to 10 use 100 plus ten times the position,
 * adding 1 for SymbolTw, 2 for IloscTw and 3 for CenaTw, so position 3 gives 131, 132 and 133.
 */
namespace Pelmeto
{
    public enum eImpFaktura
    {
        NieWybrano = 0,
        SymbolKh = 1,
        SymbolTw1 = 111,
        CenaTw1 = 113,
        IloscTw1 = 112,
        SymbolTw2 = 121,
        CenaTw2 = 123,
        IloscTw2 = 122,
        SymbolTw3 = 131,
        CenaTw3 = 133,
        IloscTw3 = 132,
        SymbolTw4 = 141,
        CenaTw4 = 143,
        IloscTw4 = 142,
        SymbolTw5 = 151,
        CenaTw5 = 153,
        IloscTw5 = 152,
        SymbolTw6 = 161,
        CenaTw6 = 163,
        IloscTw6 = 162,
        SymbolTw7 = 171,
        CenaTw7 = 173,
        IloscTw7 = 172,
        SymbolTw8 = 181,
        CenaTw8 = 183,
        IloscTw8 = 182,
        SymbolTw9 = 191,
        CenaTw9 = 193,
        IloscTw9 = 192,
        SymbolTw10 = 201,
        CenaTw10 = 203,
        IloscTw10 = 202
    }
}
