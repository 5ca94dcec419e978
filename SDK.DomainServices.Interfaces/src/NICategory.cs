using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as text: the description of each member is the category key held in the company
    /// database (a letter, or a letter with _Freeport/_Invest for the freeport and investment zone
    /// categories, whose display letter is read from sgtbl_NatInsCategory). NotSpecified (and its
    /// alias Nothing) is stored as empty text.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum NICategory
    {
        [Description("")]
        NotSpecified = 0,

        [Description("")]
        Nothing = NotSpecified,

        [Description("A")]
        A = 1,

        [Description("B")]
        B = 2,

        [Description("C")]
        C = 3,

        [Description("D")]
        D = 4,

        [Description("E")]
        E = 5,

        [Description("F")]
        F = 6,

        [Description("G")]
        G = 7,

        [Description("H")]
        H = 8,

        [Description("I")]
        I = 9,

        [Description("J")]
        J = 10,

        [Description("K")]
        K = 11,

        [Description("L")]
        L = 12,

        [Description("M")]
        M = 13,

        [Description("S")]
        S = 14,

        [Description("V")]
        V = 15,

        [Description("X")]
        X = 16,

        [Description("Z")]
        Z = 17,

        [Description("F_Freeport")]
        F_Freeport = 18,

        [Description("I_Freeport")]
        I_Freeport = 19,

        [Description("L_Freeport")]
        L_Freeport = 20,

        [Description("S_Freeport")]
        S_Freeport = 21,

        [Description("N_Invest")]
        N_Invest = 22,

        [Description("E_Invest")]
        E_Invest = 23,

        [Description("K_Invest")]
        K_Invest = 24,

        [Description("D_Invest")]
        D_Invest = 25
    }
}
