/*
 * Names database objects by enum member name: ParamGetDok puts Zzzqa_Fak_ParamGenDok into SQL
 * text, once after exec and once as an INSERT INTO target.
 */
using DevExpress.XtraEditors;

public enum ModuleCode
{
    NieWybrano,
    Zest_Kontrahenci,
    Zest_Dokumenty,
    Zest_DokumentySzukaj,
    Zest_Pliki,
    Zzzqa_Fak_SzablImp,
    Zzzqa_Fak_SzablImpItem,
    Zzzqa_Fak_Ustawienia,
    Zzzqa_Fak_Pamietanie,
    /// <summary>
    /// The member name goes into SQL text as written, so renaming it changes the database object
    /// the queries address.
    /// </summary>
    Zzzqa_Fak_ParamGenDok
}
