/*
 * Maps each two-letter ISO 3166 country code to its English country name. The member name is the
 * code and the DescriptionAttribute carries the name, so code text can be turned into a value with
 * Enum.Parse, and the display name is read back by reflection on the member's field. None (0)
 * comes first as the default. The other members take implicit values 1 to 249 in the order
 * written, which is alphabetical by English name rather than by code, so Enum.GetValues yields
 * them in display order.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
namespace ExportDocuments.AppServices.Mappers {

  /// <summary>
  /// Two-Letter Country Codes according to the
  /// ISO 3166 international standard.
  /// </summary>
  [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Could not find a better home for this.")]
  public enum ISOCountryCodes {
    /// <summary>
    /// This is the default value for any unset field of this type. It has no Description attribute,
    /// so looking up the display name for None finds no attribute and the caller has to fall back
    /// to something else. It has no ISO code either.
    /// </summary>
    None = 0,
    /// <summary>
    /// No member after None has an explicit value, so each takes the previous value plus one: AF is
    /// 1, AX is 2, AL is 3. Inserting, removing or reordering any line shifts the number of every
    /// member below it, which matters wherever these values are cast to int, stored or compared.
    /// </summary>
    [Description (description: "Afghanistan")]
    AF,

    /// <summary>
    /// The name starts with Å and is placed as if it were an A, after Afghanistan. Several names in
    /// the list hold accented letters, so the file has to stay in a Unicode encoding for them to
    /// survive.
    /// </summary>
    [Description (description: "Åland Islands")]
    AX,

    [Description (description: "Albania")]
    AL,

    [Description (description: "Algeria")]
    DZ,

    /// <summary>
    /// AS, like DO, IS and IN further down, is a valid member name only because C# keywords are
    /// lower case. The codes are written in capitals throughout, so Enum.Parse of lower-case text
    /// such as "as" needs its ignoreCase overload.
    /// </summary>
    [Description (description: "American Samoa")]
    AS,

    [Description (description: "Andorra")]
    AD,

    [Description (description: "Angola")]
    AO,

    [Description (description: "Anguilla")]
    AI,

    [Description (description: "Antarctica")]
    AQ,

    [Description (description: "Antigua and Barbuda")]
    AG,

    [Description (description: "Argentina")]
    AR,

    [Description (description: "Armenia")]
    AM,

    [Description (description: "Aruba")]
    AW,

    [Description (description: "Australia")]
    AU,

    [Description (description: "Austria")]
    AT,

    [Description (description: "Azerbaijan")]
    AZ,

    [Description (description: "Bahamas")]
    BS,

    [Description (description: "Bahrain")]
    BH,

    [Description (description: "Bangladesh")]
    BD,

    [Description (description: "Barbados")]
    BB,

    [Description (description: "Belarus")]
    BY,

    [Description (description: "Belgium")]
    BE,

    [Description (description: "Belize")]
    BZ,

    [Description (description: "Benin")]
    BJ,

    [Description (description: "Bermuda")]
    BM,

    [Description (description: "Bhutan")]
    BT,

    /// <summary>
    /// Some names use the standard's long form, with a qualifier after a comma, so the description
    /// itself holds a comma. Anything that splits these names or writes them as comma-separated
    /// text has to quote them.
    /// </summary>
    [Description (description: "Bolivia, Plurinational State of")]
    BO,

    [Description (description: "Bonaire, Sint Eustatius and Saba")]
    BQ,

    [Description (description: "Bosnia and Herzegovina")]
    BA,

    [Description (description: "Botswana")]
    BW,

    [Description (description: "Bouvet Island")]
    BV,

    [Description (description: "Brazil")]
    BR,

    /// <summary>
    /// IO sits among the B entries because the list is ordered by the English name, British Indian
    /// Ocean Territory, not by code. Its value is 33.
    /// </summary>
    [Description (description: "British Indian Ocean Territory")]
    IO,

    [Description (description: "Brunei Darussalam")]
    BN,

    [Description (description: "Bulgaria")]
    BG,

    [Description (description: "Burkina Faso")]
    BF,

    [Description (description: "Burundi")]
    BI,

    [Description (description: "Cabo Verde")]
    CV,

    [Description (description: "Cambodia")]
    KH,

    [Description (description: "Cameroon")]
    CM,

    [Description (description: "Canada")]
    CA,

    [Description (description: "Cayman Islands")]
    KY,

    [Description (description: "Central African Republic")]
    CF,

    [Description (description: "Chad")]
    TD,

    [Description (description: "Chile")]
    CL,

    [Description (description: "China")]
    CN,

    [Description (description: "Christmas Island")]
    CX,

    [Description (description: "Cocos (Keeling) Islands")]
    CC,

    [Description (description: "Colombia")]
    CO,

    [Description (description: "Comoros")]
    KM,

    /// <summary>
    /// CG and CD both sort under Congo. CD's description puts its qualifier after a comma, so it
    /// comes straight after plain Congo, giving CG the value 51 and CD 52.
    /// </summary>
    [Description (description: "Congo")]
    CG,

    [Description (description: "Congo, the Democratic Republic of the")]
    CD,

    [Description (description: "Cook Islands")]
    CK,

    [Description (description: "Costa Rica")]
    CR,

    /// <summary>
    /// The name holds both an accented letter and an apostrophe, so any output that wraps
    /// descriptions in single quotes must escape it.
    /// </summary>
    [Description (description: "Côte d'Ivoire")]
    CI,

    [Description (description: "Croatia")]
    HR,

    [Description (description: "Cuba")]
    CU,

    [Description (description: "Curaçao")]
    CW,

    [Description (description: "Cyprus")]
    CY,

    [Description (description: "Czech Republic")]
    CZ,

    [Description (description: "Denmark")]
    DK,

    [Description (description: "Djibouti")]
    DJ,

    [Description (description: "Dominica")]
    DM,

    [Description (description: "Dominican Republic")]
    DO,

    [Description (description: "Ecuador")]
    EC,

    [Description (description: "Egypt")]
    EG,

    [Description (description: "El Salvador")]
    SV,

    [Description (description: "Equatorial Guinea")]
    GQ,

    [Description (description: "Eritrea")]
    ER,

    [Description (description: "Estonia")]
    EE,

    [Description (description: "Ethiopia")]
    ET,

    [Description (description: "Falkland Islands (Malvinas)")]
    FK,

    [Description (description: "Faroe Islands")]
    FO,

    [Description (description: "Fiji")]
    FJ,

    [Description (description: "Finland")]
    FI,

    [Description (description: "France")]
    FR,

    [Description (description: "French Guiana")]
    GF,

    [Description (description: "French Polynesia")]
    PF,

    [Description (description: "French Southern Territories")]
    TF,

    [Description (description: "Gabon")]
    GA,

    [Description (description: "Gambia")]
    GM,

    [Description (description: "Georgia")]
    GE,

    /// <summary>
    /// Worked value: Germany is the 83rd member after None, so DE equals 83. Its place comes from
    /// the name Germany, between Georgia and Ghana, not from the letters D and E.
    /// </summary>
    [Description (description: "Germany")]
    DE,

    [Description (description: "Ghana")]
    GH,

    [Description (description: "Gibraltar")]
    GI,

    [Description (description: "Greece")]
    GR,

    [Description (description: "Greenland")]
    GL,

    [Description (description: "Grenada")]
    GD,

    [Description (description: "Guadeloupe")]
    GP,

    [Description (description: "Guam")]
    GU,

    [Description (description: "Guatemala")]
    GT,

    [Description (description: "Guernsey")]
    GG,

    [Description (description: "Guinea")]
    GN,

    [Description (description: "Guinea-Bissau")]
    GW,

    [Description (description: "Guyana")]
    GY,

    [Description (description: "Haiti")]
    HT,

    [Description (description: "Heard Island and McDonald Islands")]
    HM,

    [Description (description: "Holy See (Vatican City State)")]
    VA,

    [Description (description: "Honduras")]
    HN,

    [Description (description: "Hong Kong")]
    HK,

    [Description (description: "Hungary")]
    HU,

    /// <summary>
    /// Because the order follows names, the codes jump around: after Hungary (HU) come Iceland
    /// (IS), India (IN) and Indonesia (ID). A code cannot be found from a value's position by
    /// alphabetical reasoning on the codes.
    /// </summary>
    [Description (description: "Iceland")]
    IS,

    [Description (description: "India")]
    IN,

    [Description (description: "Indonesia")]
    ID,

    [Description (description: "Iran, Islamic Republic of")]
    IR,

    [Description (description: "Iraq")]
    IQ,

    [Description (description: "Ireland")]
    IE,

    [Description (description: "Isle of Man")]
    IM,

    [Description (description: "Israel")]
    IL,

    [Description (description: "Italy")]
    IT,

    [Description (description: "Jamaica")]
    JM,

    [Description (description: "Japan")]
    JP,

    [Description (description: "Jersey")]
    JE,

    [Description (description: "Jordan")]
    JO,

    [Description (description: "Kazakhstan")]
    KZ,

    [Description (description: "Kenya")]
    KE,

    [Description (description: "Kiribati")]
    KI,

    [Description (description: "Korea, Democratic People's Republic of")]
    KP,

    [Description (description: "Korea, Republic of")]
    KR,

    [Description (description: "Kuwait")]
    KW,

    [Description (description: "Kyrgyzstan")]
    KG,

    [Description (description: "Lao People's Democratic Republic")]
    LA,

    [Description (description: "Latvia")]
    LV,

    [Description (description: "Lebanon")]
    LB,

    [Description (description: "Lesotho")]
    LS,

    [Description (description: "Liberia")]
    LR,

    [Description (description: "Libya")]
    LY,

    [Description (description: "Liechtenstein")]
    LI,

    [Description (description: "Lithuania")]
    LT,

    [Description (description: "Luxembourg")]
    LU,

    [Description (description: "Macao")]
    MO,

    [Description (description: "Macedonia, the former Yugoslav Republic of")]
    MK,

    [Description (description: "Madagascar")]
    MG,

    [Description (description: "Malawi")]
    MW,

    [Description (description: "Malaysia")]
    MY,

    [Description (description: "Maldives")]
    MV,

    [Description (description: "Mali")]
    ML,

    [Description (description: "Malta")]
    MT,

    [Description (description: "Marshall Islands")]
    MH,

    [Description (description: "Martinique")]
    MQ,

    [Description (description: "Mauritania")]
    MR,

    [Description (description: "Mauritius")]
    MU,

    [Description (description: "Mayotte")]
    YT,

    [Description (description: "Mexico")]
    MX,

    [Description (description: "Micronesia, Federated States of")]
    FM,

    [Description (description: "Moldova, Republic of")]
    MD,

    [Description (description: "Monaco")]
    MC,

    [Description (description: "Mongolia")]
    MN,

    [Description (description: "Montenegro")]
    ME,

    [Description (description: "Montserrat")]
    MS,

    [Description (description: "Morocco")]
    MA,

    [Description (description: "Mozambique")]
    MZ,

    [Description (description: "Myanmar")]
    MM,

    /// <summary>
    /// NA is the code for Namibia, not a marker for a missing value. None is the only member that
    /// means no country.
    /// </summary>
    [Description (description: "Namibia")]
    NA,

    [Description (description: "Nauru")]
    NR,

    [Description (description: "Nepal")]
    NP,

    [Description (description: "Netherlands")]
    NL,

    [Description (description: "New Caledonia")]
    NC,

    [Description (description: "New Zealand")]
    NZ,

    [Description (description: "Nicaragua")]
    NI,

    [Description (description: "Niger")]
    NE,

    [Description (description: "Nigeria")]
    NG,

    [Description (description: "Niue")]
    NU,

    [Description (description: "Norfolk Island")]
    NF,

    [Description (description: "Northern Mariana Islands")]
    MP,

    /// <summary>
    /// Likewise, NO is Norway and carries no yes/no meaning: the text "NO" parses to this member.
    /// </summary>
    [Description (description: "Norway")]
    NO,

    [Description (description: "Oman")]
    OM,

    [Description (description: "Pakistan")]
    PK,

    [Description (description: "Palau")]
    PW,

    [Description (description: "Palestine, State of")]
    PS,

    [Description (description: "Panama")]
    PA,

    [Description (description: "Papua New Guinea")]
    PG,

    [Description (description: "Paraguay")]
    PY,

    [Description (description: "Peru")]
    PE,

    [Description (description: "Philippines")]
    PH,

    [Description (description: "Pitcairn")]
    PN,

    [Description (description: "Poland")]
    PL,

    [Description (description: "Portugal")]
    PT,

    [Description (description: "Puerto Rico")]
    PR,

    [Description (description: "Qatar")]
    QA,

    /// <summary>
    /// RE for Réunion is placed as if the accent were absent, between Qatar and Romania, with value
    /// 181.
    /// </summary>
    [Description (description: "Réunion")]
    RE,

    [Description (description: "Romania")]
    RO,

    [Description (description: "Russian Federation")]
    RU,

    [Description (description: "Rwanda")]
    RW,

    [Description (description: "Saint Barthélemy")]
    BL,

    [Description (description: "Saint Helena, Ascension and Tristan da Cunha")]
    SH,

    [Description (description: "Saint Kitts and Nevis")]
    KN,

    [Description (description: "Saint Lucia")]
    LC,

    [Description (description: "Saint Martin (French part)")]
    MF,

    [Description (description: "Saint Pierre and Miquelon")]
    PM,

    [Description (description: "Saint Vincent and the Grenadines")]
    VC,

    [Description (description: "Samoa")]
    WS,

    [Description (description: "San Marino")]
    SM,

    [Description (description: "Sao Tome and Principe")]
    ST,

    [Description (description: "Saudi Arabia")]
    SA,

    [Description (description: "Senegal")]
    SN,

    [Description (description: "Serbia")]
    RS,

    [Description (description: "Seychelles")]
    SC,

    [Description (description: "Sierra Leone")]
    SL,

    [Description (description: "Singapore")]
    SG,

    [Description (description: "Sint Maarten (Dutch part)")]
    SX,

    [Description (description: "Slovakia")]
    SK,

    [Description (description: "Slovenia")]
    SI,

    [Description (description: "Solomon Islands")]
    SB,

    [Description (description: "Somalia")]
    SO,

    [Description (description: "South Africa")]
    ZA,

    [Description (description: "South Georgia and the South Sandwich Islands")]
    GS,

    [Description (description: "South Sudan")]
    SS,

    [Description (description: "Spain")]
    ES,

    [Description (description: "Sri Lanka")]
    LK,

    [Description (description: "Sudan")]
    SD,

    [Description (description: "Suriname")]
    SR,

    [Description (description: "Svalbard and Jan Mayen")]
    SJ,

    [Description (description: "Swaziland")]
    SZ,

    [Description (description: "Sweden")]
    SE,

    /// <summary>
    /// The code for Switzerland is CH, placed by its English name among the S entries. Its value is
    /// 216.
    /// </summary>
    [Description (description: "Switzerland")]
    CH,

    [Description (description: "Syrian Arab Republic")]
    SY,

    [Description (description: "Taiwan, Province of China")]
    TW,

    [Description (description: "Tajikistan")]
    TJ,

    [Description (description: "Tanzania, United Republic of")]
    TZ,

    [Description (description: "Thailand")]
    TH,

    [Description (description: "Timor-Leste")]
    TL,

    [Description (description: "Togo")]
    TG,

    [Description (description: "Tokelau")]
    TK,

    [Description (description: "Tonga")]
    TO,

    [Description (description: "Trinidad and Tobago")]
    TT,

    [Description (description: "Tunisia")]
    TN,

    [Description (description: "Turkey")]
    TR,

    [Description (description: "Turkmenistan")]
    TM,

    [Description (description: "Turks and Caicos Islands")]
    TC,

    [Description (description: "Tuvalu")]
    TV,

    [Description (description: "Uganda")]
    UG,

    [Description (description: "Ukraine")]
    UA,

    [Description (description: "United Arab Emirates")]
    AE,

    /// <summary>
    /// The United Kingdom's member is GB, with value 235. There is no member UK, so Enum.Parse of
    /// "UK" throws and Enum.TryParse returns false.
    /// </summary>
    [Description (description: "United Kingdom")]
    GB,

    /// <summary>
    /// US equals 236 and UM, the next entry, 237, so names that share a prefix also sit together in
    /// value order.
    /// </summary>
    [Description (description: "United States")]
    US,

    [Description (description: "United States Minor Outlying Islands")]
    UM,

    [Description (description: "Uruguay")]
    UY,

    [Description (description: "Uzbekistan")]
    UZ,

    [Description (description: "Vanuatu")]
    VU,

    [Description (description: "Venezuela, Bolivarian Republic of")]
    VE,

    [Description (description: "Vietnam")]
    VN,

    /// <summary>
    /// VG and VI, on the next line, share the name Virgin Islands and are ordered by the qualifier
    /// after the comma, British before U.S.
    /// </summary>
    [Description (description: "Virgin Islands, British")]
    VG,

    [Description (description: "Virgin Islands, U.S.")]
    VI,

    [Description (description: "Wallis and Futuna")]
    WF,

    [Description (description: "Western Sahara")]
    EH,

    [Description (description: "Yemen")]
    YE,

    [Description (description: "Zambia")]
    ZM,

    /// <summary>
    /// ZW is the last member and, at 249, the highest defined value. Casting any int above 249 or
    /// below 0 to this type still compiles and runs, but the result has no name or description:
    /// Enum.IsDefined returns false and ToString returns the digits. Adding a new code at the end
    /// keeps every existing value unchanged.
    /// </summary>
    [Description (description: "Zimbabwe")]
    ZW,
  }
}
