using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelmeto.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: rows a test makes in the database and takes away after it, and the message
/// boxes a call shows, closed as they open.
/// </summary>
public abstract class Pomoc : IDisposable
{
    private readonly List<string> sprzatanie = new List<string>();

    /// <summary>
    /// Inserts a row and deletes it, by its key column, after the test.
    /// </summary>
    protected void Wstaw(string tabela, string kolumnaKlucza, params object[] kolumnyIWartosci)
    {
        string[] kolumny = kolumnyIWartosci.Where((_, i) => i % 2 == 0).Select(k => k.ToString()).ToArray();
        object[] wartosci = kolumnyIWartosci.Where((_, i) => i % 2 == 1).ToArray();
        Usun(tabela, kolumnaKlucza, wartosci[Array.IndexOf(kolumny, kolumnaKlucza)]);
        Assert.True(MsSqlU.ExeCom(
            "insert into " + tabela + " (" + string.Join(", ", kolumny) + ") values ("
            + string.Join(", ", wartosci.Select((_, i) => "@p" + i)) + ")", wartosci));
    }

    /// <summary>
    /// Deletes the rows with the key now and again after the test.
    /// </summary>
    protected void Usun(string tabela, string kolumnaKlucza, object klucz)
    {
        string sql = "delete from " + tabela + " where " + kolumnaKlucza + " = " + PropertyNames.s(klucz);
        MsSqlU.ExeCom(sql);
        sprzatanie.Add(sql);
    }

    /// <summary>
    /// Runs the action and counts the message boxes it showed, each closed as it opened.
    /// </summary>
    protected static int Komunikaty(Action akcja)
    {
        int liczba = 0;
        using (Timer zegar = new Timer { Interval = 100 })
        {
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    liczba++;
                    okno.Close();
                }
            };
            zegar.Start();
            akcja();
        }
        return liczba;
    }

    /// <summary>
    /// A private field of a form, e.g. one of its editors.
    /// </summary>
    protected static T Pole<T>(object obiekt, string nazwa)
    {
        return (T)obiekt.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(obiekt);
    }

    public void Dispose()
    {
        foreach (string sql in sprzatanie)
        {
            MsSqlU.ExeCom(sql);
        }
    }
}
