/*
 * Defines the currency codes the SDK exposes, pairing each three-letter member with a
 * DescriptionAttribute that holds the currency's English name for display. The members carry no
 * explicit numbers, so each integer value is the member's position in the list, starting at 0. Any
 * stored or serialized integer therefore depends on this order staying as it is. GBP is named as
 * the default through DefaultValueAttribute, which is metadata only and does not change the
 * language default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{  
  /// <summary>
  /// Members are sorted neither by code nor by name, so new currencies belong after CLF. Inserting
  /// one earlier shifts every later value, for example moving GBP from 117 to 118, and changes what
  /// previously saved numbers decode to. [DefaultValue(GBP)] is read only by tools that honour that
  /// attribute, such as designers or serializers that skip default values; default(CurrencyCode)
  /// and an uninitialised field are still ALL.
  /// </summary>
  [Serializable]
  [DefaultValue(CurrencyCode.GBP)]
  public enum CurrencyCode
  {
    /// <summary>
    /// Value 0, so this is what default(CurrencyCode), a new array element or an unset field holds,
    /// not the GBP named by DefaultValue.
    /// </summary>
    [Description("Albanian lek")]
    ALL,
    [Description("Algerian dinar")]
    DZD,
    [Description("Argentine peso")]
    ARS,
    [Description("Australian dollar")]
    AUD,
    [Description("Bahamian dollar")]
    BSD,
    [Description("Bahraini dinar")]
    BHD,
    [Description("Bangladeshi taka")]
    BDT,
    /// <summary>
    /// AMD sits between BDT and BBD, which shows the order here follows no sort; it has value 7 and
    /// must keep that position.
    /// </summary>
    [Description("Armenian dram")]
    AMD,
    [Description("Barbados dollar")]
    BBD,
    [Description("Bermuda dollar")]
    BMD,
    [Description("Bhutanese ngultrum")]
    BTN,
    [Description("Boliviano")]
    BOB,
    [Description("Botswana pula")]
    BWP,
    [Description("Belize dollar")]
    BZD,
    [Description("Solomon Islands dollar")]
    SBD,
    [Description("Brunei dollar")]
    BND,
    [Description("Myanma kyat")]
    MMK,
    [Description("Burundian franc")]
    BIF,
    [Description("Cambodian riel")]
    KHR,
    [Description("Canadian dollar")]
    CAD,
    [Description("Cape Verde escudo")]
    CVE,
    [Description("Cayman Islands dollar")]
    KYD,
    [Description("Sri Lankan rupee")]
    LKR,
    [Description("Chilean peso")]
    CLP,
    [Description("Chinese yuan")]
    CNY,
    [Description("Colombian peso")]
    COP,
    [Description("Comoro franc")]
    KMF,
    [Description("Costa Rican colon")]
    CRC,
    [Description("Croatian kuna")]
    HRK,
    [Description("Cuban peso")]
    CUP,
    [Description("Czech koruna")]
    CZK,
    [Description("Danish krone")]
    DKK,
    [Description("Dominican peso")]
    DOP,
    [Description("Ethiopian birr")]
    ETB,
    [Description("Eritrean nakfa")]
    ERN,
    [Description("Falkland Islands pound")]
    FKP,
    [Description("Fiji dollar")]
    FJD,
    [Description("Djiboutian franc")]
    DJF,
    [Description("Gambian dalasi")]
    GMD,
    [Description("Gibraltar pound")]
    GIP,
    [Description("Guatemalan quetzal")]
    GTQ,
    [Description("Guinean franc")]
    GNF,
    [Description("Guyanese dollar")]
    GYD,
    [Description("Haitian gourde")]
    HTG,
    [Description("Honduran lempira")]
    HNL,
    [Description("Hong Kong dollar")]
    HKD,
    [Description("Hungarian forint")]
    HUF,
    /// <summary>
    /// The description contains an accented character, so the display text is right only while this
    /// file keeps an encoding such as UTF-8 that preserves it; the same holds for the córdoba,
    /// guaraní, bolívar and złoty entries.
    /// </summary>
    [Description("Icelandic króna")]
    ISK,
    [Description("Indian rupee")]
    INR,
    [Description("Indonesian rupiah")]
    IDR,
    [Description("Iranian rial")]
    IRR,
    [Description("Iraqi dinar")]
    IQD,
    [Description("Israeli new shekel")]
    ILS,
    [Description("Jamaican dollar")]
    JMD,
    [Description("Japanese yen")]
    JPY,
    [Description("Kazakhstani tenge")]
    KZT,
    [Description("Jordanian dinar")]
    JOD,
    [Description("Kenyan shilling")]
    KES,
    [Description("North Korean won")]
    KPW,
    [Description("South Korean won")]
    KRW,
    [Description("Kuwaiti dinar")]
    KWD,
    [Description("Kyrgyzstani som")]
    KGS,
    [Description("Lao kip")]
    LAK,
    [Description("Lebanese pound")]
    LBP,
    [Description("Lesotho loti")]
    LSL,
    [Description("Latvian lats")]
    LVL,
    [Description("Liberian dollar")]
    LRD,
    [Description("Libyan dinar")]
    LYD,
    [Description("Lithuanian litas")]
    LTL,
    [Description("Macanese pataca")]
    MOP,
    [Description("Malawian kwacha")]
    MWK,
    [Description("Malaysian ringgit")]
    MYR,
    [Description("Maldivian rufiyaa")]
    MVR,
    [Description("Mauritian rupee")]
    MUR,
    [Description("Mexican peso")]
    MXN,
    [Description("Mongolian tugrik")]
    MNT,
    [Description("Moldovan leu")]
    MDL,
    [Description("Moroccan dirham")]
    MAD,
    [Description("Omani rial")]
    OMR,
    [Description("Namibian dollar")]
    NAD,
    [Description("Nepalese rupee")]
    NPR,
    [Description("Netherlands Antillean guilder")]
    ANG,
    [Description("Aruban florin")]
    AWG,
    [Description("Vanuatu vatu")]
    VUV,
    [Description("New Zealand dollar")]
    NZD,
    [Description("Nicaraguan córdoba")]
    NIO,
    [Description("Nigerian naira")]
    NGN,
    [Description("Norwegian krone")]
    NOK,
    [Description("Pakistani rupee")]
    PKR,
    [Description("Panamanian balboa")]
    PAB,
    [Description("Papua New Guinean kina")]
    PGK,
    [Description("Paraguayan guaraní")]
    PYG,
    [Description("Peruvian nuevo sol")]
    PEN,
    [Description("Philippine peso")]
    PHP,
    [Description("Qatari riyal")]
    QAR,
    [Description("Russian rouble")]
    RUB,
    [Description("Rwandan franc")]
    RWF,
    [Description("Saint Helena pound")]
    SHP,
    [Description("Saudi riyal")]
    SAR,
    [Description("Seychelles rupee")]
    SCR,
    [Description("Sierra Leonean leone")]
    SLL,
    [Description("Singapore dollar")]
    SGD,
    [Description("Vietnamese dong")]
    VND,
    [Description("Somali shilling")]
    SOS,
    [Description("South African rand")]
    ZAR,
    [Description("South Sudanese pound")]
    SSP,
    [Description("Swazi lilangeni")]
    SZL,
    /// <summary>
    /// The description names both forms separated by a slash, and any display of it shows that text
    /// as is.
    /// </summary>
    [Description("Swedish krona/kronor")]
    SEK,
    [Description("Swiss franc")]
    CHF,
    [Description("Syrian pound")]
    SYP,
    [Description("Thai baht")]
    THB,
    [Description("Trinidad and Tobago dollar")]
    TTD,
    [Description("United Arab Emirates dirham")]
    AED,
    [Description("Tunisian dinar")]
    TND,
    [Description("Ugandan shilling")]
    UGX,
    [Description("Macedonian denar")]
    MKD,
    [Description("Egyptian pound")]
    EGP,
    /// <summary>
    /// GBP has value 117, its position counting from ALL at 0, and it is the DefaultValue for the
    /// type.
    /// </summary>
    [Description("Pound sterling")]
    GBP,
    [Description("Tanzanian shilling")]
    TZS,
    /// <summary>
    /// USD has value 119 and EUR, further down, has 147; both are fixed only by their positions.
    /// </summary>
    [Description("United States dollar")]
    USD,
    [Description("Uruguayan peso")]
    UYU,
    [Description("Uzbekistan som")]
    UZS,
    [Description("Samoan tala")]
    WST,
    [Description("Yemeni rial")]
    YER,
    [Description("New Taiwan dollar")]
    TWD,
    /// <summary>
    /// CUC (125) and CUP (29) are separate members with separate descriptions and values.
    /// </summary>
    [Description("Cuban convertible peso")]
    CUC,
    [Description("Turkmenistani manat")]
    TMT,
    [Description("Ghanaian cedi")]
    GHS,
    [Description("Venezuelan bolívar fuerte")]
    VEF,
    [Description("Sudanese pound")]
    SDG,
    [Description("Serbian dinar")]
    RSD,
    [Description("Mozambican metical")]
    MZN,
    [Description("Azerbaijani manat")]
    AZN,
    [Description("Romanian new leu")]
    RON,
    [Description("Turkish lira")]
    TRY,
    [Description("CFA franc BEAC")]
    XAF,
    [Description("East Caribbean dollar")]
    XCD,
    [Description("Zambian kwacha")]
    ZMW,
    [Description("Surinamese dollar")]
    SRD,
    [Description("Unidad de Valor Real")]
    COU,
    [Description("Afghan afghani")]
    AFN,
    [Description("Tajikistani somoni")]
    TJS,
    [Description("Angolan kwanza")]
    AOA,
    [Description("Belarusian ruble")]
    BYR,
    [Description("Bulgarian lev")]
    BGN,
    [Description("Congolese franc")]
    CDF,
    [Description("Bosnia and Herzegovina convertible mark")]
    BAM,
    [Description("Euro")]
    EUR,
    [Description("Ukrainian hryvnia")]
    UAH,
    [Description("Georgian lari")]
    GEL,
    [Description("Bolivian Mvdol")]
    BOV,
    [Description("Polish złoty")]
    PLN,
    [Description("Brazilian real")]
    BRL,
    /// <summary>
    /// CLF is the last member, value 153, which makes 154 codes in total; append new codes after it
    /// to keep existing values unchanged.
    /// </summary>
    [Description("Unidad de Fomento")]
    CLF    
  }
}
