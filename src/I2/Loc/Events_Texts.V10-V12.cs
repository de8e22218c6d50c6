/*
 * Gives code a compile-checked name for each text key in the Events_Texts group. Every static
 * get-only property here calls ScriptLocalization.Get with the string "Events_Texts/" followed by
 * its own name, and returns whatever that call yields. Nothing is stored, so each read makes a
 * fresh lookup and no order of calls is needed. ScriptLocalization and the nested Events_Texts
 * class are both static partial, so this body merges with any other partial declarations of them
 * into one class, whose property names must stay unique. Keys follow a V<n>_Evt_<n> pattern with
 * Dia, Opt, Desc and Name segments, and they are listed in ordinal key order.
 */
namespace I2.Loc{public static partial class ScriptLocalization{public static partial class Events_Texts{
/// <summary>
/// Every accessor works like this one. Reading V10_Evt_3_Dia_1_Desc_1 passes the literal
/// "Events_Texts/V10_Evt_3_Dia_1_Desc_1" to Get and returns the result unchanged. The key is
/// written out in full rather than built with nameof. Renaming the property therefore leaves the
/// key as it was, and editing only the literal still compiles while pointing the property at a
/// different key.
/// </summary>
public static string V10_Evt_3_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Desc_1");}}
/// <summary>
/// The Opt_1 to Opt_3 accessors come in Desc and Name pairs. Desc comes first because the entries
/// are sorted by key and "Desc" orders before "Name". A caller that needs both texts of one Opt
/// must read both properties.
/// </summary>
public static string V10_Evt_3_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_1_Desc");}}
public static string V10_Evt_3_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_1_Name");}}
public static string V10_Evt_3_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_2_Desc");}}
public static string V10_Evt_3_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_2_Name");}}
public static string V10_Evt_3_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_3_Desc");}}
public static string V10_Evt_3_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_1_Opt_3_Name");}}
/// <summary>
/// After Dia_1, the Dia_2, Dia_3 and Dia_4 blocks of this group each carry only a Desc_1 key. In
/// every group in this class, Opt keys appear under Dia_1 alone.
/// </summary>
public static string V10_Evt_3_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_2_Desc_1");}}
public static string V10_Evt_3_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_3_Desc_1");}}
public static string V10_Evt_3_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Dia_4_Desc_1");}}
/// <summary>
/// The Name key sorts after every Dia key because "N" follows "D", so it closes each group's block
/// instead of opening it. A new key for this group belongs above this line to keep the listing in
/// key order.
/// </summary>
public static string V10_Evt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_3_Name");}}
/// <summary>
/// V10_Evt_4 repeats the eleven-key layout of V10_Evt_3: one Dia_1 Desc_1, three Opt Desc/Name
/// pairs, a Desc_1 for each of Dia_2 to Dia_4, and a Name, giving 1 + 6 + 3 + 1 = 11.
/// </summary>
public static string V10_Evt_4_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Desc_1");}}
public static string V10_Evt_4_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_1_Desc");}}
public static string V10_Evt_4_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_1_Name");}}
public static string V10_Evt_4_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_2_Desc");}}
public static string V10_Evt_4_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_2_Name");}}
public static string V10_Evt_4_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_3_Desc");}}
/// <summary>
/// Opt indices stop at 3 in every group here. Code that steps through Opt numbers has accessors for
/// 1, 2 and 3 only, and asking for a fourth by property name will not compile.
/// </summary>
public static string V10_Evt_4_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_1_Opt_3_Name");}}
public static string V10_Evt_4_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_2_Desc_1");}}
public static string V10_Evt_4_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_3_Desc_1");}}
public static string V10_Evt_4_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Dia_4_Desc_1");}}
public static string V10_Evt_4_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_4_Name");}}
/// <summary>
/// V10_Evt_5 is the last V10 group. The V11 keys follow it because "V10" sorts before "V11" when
/// compared character by character.
/// </summary>
public static string V10_Evt_5_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Desc_1");}}
public static string V10_Evt_5_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_1_Desc");}}
public static string V10_Evt_5_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_1_Name");}}
public static string V10_Evt_5_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_2_Desc");}}
public static string V10_Evt_5_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_2_Name");}}
public static string V10_Evt_5_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_3_Desc");}}
public static string V10_Evt_5_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_1_Opt_3_Name");}}
public static string V10_Evt_5_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_2_Desc_1");}}
public static string V10_Evt_5_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_3_Desc_1");}}
public static string V10_Evt_5_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Dia_4_Desc_1");}}
public static string V10_Evt_5_Name {get{ return ScriptLocalization.Get ("Events_Texts/V10_Evt_5_Name");}}
/// <summary>
/// V11_Evt_1 starts the V11 keys. Its eleven entries match the V10 layout, so only the V prefix and
/// the group number differ in the key strings.
/// </summary>
public static string V11_Evt_1_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Desc_1");}}
public static string V11_Evt_1_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_1_Desc");}}
public static string V11_Evt_1_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_1_Name");}}
public static string V11_Evt_1_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_2_Desc");}}
public static string V11_Evt_1_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_2_Name");}}
public static string V11_Evt_1_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_3_Desc");}}
public static string V11_Evt_1_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_1_Opt_3_Name");}}
public static string V11_Evt_1_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_2_Desc_1");}}
public static string V11_Evt_1_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_3_Desc_1");}}
public static string V11_Evt_1_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Dia_4_Desc_1");}}
/// <summary>
/// The returned string is exactly what Get returns for the key. This class adds no formatting,
/// trimming or fallback of its own.
/// </summary>
public static string V11_Evt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_1_Name");}}
/// <summary>
/// V11_Evt_2 has the same eleven-key shape. Its Opt pairs again cover indices 1 to 3 under Dia_1.
/// </summary>
public static string V11_Evt_2_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Desc_1");}}
public static string V11_Evt_2_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_1_Desc");}}
public static string V11_Evt_2_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_1_Name");}}
public static string V11_Evt_2_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_2_Desc");}}
public static string V11_Evt_2_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_2_Name");}}
public static string V11_Evt_2_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_3_Desc");}}
public static string V11_Evt_2_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_1_Opt_3_Name");}}
public static string V11_Evt_2_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_2_Desc_1");}}
public static string V11_Evt_2_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_3_Desc_1");}}
public static string V11_Evt_2_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Dia_4_Desc_1");}}
/// <summary>
/// These properties are get-only and static, so callers cannot assign them. The only way to change
/// what one returns is through the text Get resolves for its key.
/// </summary>
public static string V11_Evt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_2_Name");}}
/// <summary>
/// V11_Evt_3 keeps the eleven-key shape. It is the last V11 group with a single Desc key per Dia
/// block.
/// </summary>
public static string V11_Evt_3_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Desc_1");}}
public static string V11_Evt_3_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_1_Desc");}}
public static string V11_Evt_3_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_1_Name");}}
public static string V11_Evt_3_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_2_Desc");}}
public static string V11_Evt_3_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_2_Name");}}
public static string V11_Evt_3_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_3_Desc");}}
public static string V11_Evt_3_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_1_Opt_3_Name");}}
public static string V11_Evt_3_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_2_Desc_1");}}
public static string V11_Evt_3_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_3_Desc_1");}}
public static string V11_Evt_3_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Dia_4_Desc_1");}}
public static string V11_Evt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_3_Name");}}
/// <summary>
/// V11_Evt_4 has twelve accessors because its Dia_1 block holds both a Desc_1 and a Desc_2. The
/// Desc index counts up from 1 within one Dia block.
/// </summary>
public static string V11_Evt_4_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Desc_1");}}
/// <summary>
/// Desc_2 sorts after Desc_1 and before Opt_1_Desc, since "Desc" orders before "Opt". That is why
/// it sits here rather than after the Opt pairs.
/// </summary>
public static string V11_Evt_4_Dia_1_Desc_2 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Desc_2");}}
public static string V11_Evt_4_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_1_Desc");}}
public static string V11_Evt_4_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_1_Name");}}
public static string V11_Evt_4_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_2_Desc");}}
public static string V11_Evt_4_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_2_Name");}}
public static string V11_Evt_4_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_3_Desc");}}
public static string V11_Evt_4_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_1_Opt_3_Name");}}
public static string V11_Evt_4_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_2_Desc_1");}}
public static string V11_Evt_4_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_3_Desc_1");}}
public static string V11_Evt_4_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Dia_4_Desc_1");}}
/// <summary>
/// Like every Name accessor, this one reads its key on each access. A caller that wants a stable
/// value across a language change has to copy the string itself.
/// </summary>
public static string V11_Evt_4_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_4_Name");}}
/// <summary>
/// V11_Evt_5 reaches thirteen accessors, the most of any group here. It has Desc_2 keys under both
/// Dia_1 and Dia_2.
/// </summary>
public static string V11_Evt_5_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Desc_1");}}
public static string V11_Evt_5_Dia_1_Desc_2 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Desc_2");}}
public static string V11_Evt_5_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_1_Desc");}}
public static string V11_Evt_5_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_1_Name");}}
public static string V11_Evt_5_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_2_Desc");}}
public static string V11_Evt_5_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_2_Name");}}
public static string V11_Evt_5_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_3_Desc");}}
public static string V11_Evt_5_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_1_Opt_3_Name");}}
public static string V11_Evt_5_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_2_Desc_1");}}
/// <summary>
/// This is the only Desc_2 key under a Dia_2 block in this class. It shows that a Dia block other
/// than Dia_1 can also hold more than one Desc.
/// </summary>
public static string V11_Evt_5_Dia_2_Desc_2 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_2_Desc_2");}}
public static string V11_Evt_5_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_3_Desc_1");}}
public static string V11_Evt_5_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Dia_4_Desc_1");}}
public static string V11_Evt_5_Name {get{ return ScriptLocalization.Get ("Events_Texts/V11_Evt_5_Name");}}
/// <summary>
/// V12_Evt_1 returns to the plain eleven-key layout. The V12 keys follow V11 in ordinal order.
/// </summary>
public static string V12_Evt_1_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Desc_1");}}
public static string V12_Evt_1_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_1_Desc");}}
public static string V12_Evt_1_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_1_Name");}}
public static string V12_Evt_1_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_2_Desc");}}
public static string V12_Evt_1_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_2_Name");}}
public static string V12_Evt_1_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_3_Desc");}}
public static string V12_Evt_1_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_1_Opt_3_Name");}}
public static string V12_Evt_1_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_2_Desc_1");}}
public static string V12_Evt_1_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_3_Desc_1");}}
public static string V12_Evt_1_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Dia_4_Desc_1");}}
/// <summary>
/// Adding an accessor means writing a new line whose property name and key literal match. Two
/// properties with the same name in the merged partial class would fail to compile. Two different
/// names with the same literal would both compile and return the same result.
/// </summary>
public static string V12_Evt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_1_Name");}}
/// <summary>
/// V12_Evt_2 has twelve accessors. Its extra key is a second Desc under Dia_4, not under Dia_1.
/// </summary>
public static string V12_Evt_2_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Desc_1");}}
public static string V12_Evt_2_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_1_Desc");}}
public static string V12_Evt_2_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_1_Name");}}
public static string V12_Evt_2_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_2_Desc");}}
public static string V12_Evt_2_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_2_Name");}}
public static string V12_Evt_2_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_3_Desc");}}
public static string V12_Evt_2_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_1_Opt_3_Name");}}
public static string V12_Evt_2_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_2_Desc_1");}}
public static string V12_Evt_2_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_3_Desc_1");}}
public static string V12_Evt_2_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_4_Desc_1");}}
/// <summary>
/// Dia_4_Desc_2 sorts after Dia_4_Desc_1 and before Name. It is the only Desc_2 key in this class
/// that sits directly above a Name entry.
/// </summary>
public static string V12_Evt_2_Dia_4_Desc_2 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Dia_4_Desc_2");}}
public static string V12_Evt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_2_Name");}}
/// <summary>
/// V12_Evt_3 has the standard eleven keys, with one Desc under each of Dia_1 to Dia_4.
/// </summary>
public static string V12_Evt_3_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Desc_1");}}
public static string V12_Evt_3_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_1_Desc");}}
public static string V12_Evt_3_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_1_Name");}}
public static string V12_Evt_3_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_2_Desc");}}
public static string V12_Evt_3_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_2_Name");}}
public static string V12_Evt_3_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_3_Desc");}}
public static string V12_Evt_3_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_1_Opt_3_Name");}}
public static string V12_Evt_3_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_2_Desc_1");}}
public static string V12_Evt_3_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_3_Desc_1");}}
public static string V12_Evt_3_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Dia_4_Desc_1");}}
public static string V12_Evt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_3_Name");}}
/// <summary>
/// V12_Evt_4 has twelve accessors. Like V11_Evt_4, it has a Desc_2 under Dia_1, placed ahead of the
/// Opt pairs by the same ordering.
/// </summary>
public static string V12_Evt_4_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Desc_1");}}
public static string V12_Evt_4_Dia_1_Desc_2 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Desc_2");}}
public static string V12_Evt_4_Dia_1_Opt_1_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_1_Desc");}}
public static string V12_Evt_4_Dia_1_Opt_1_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_1_Name");}}
public static string V12_Evt_4_Dia_1_Opt_2_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_2_Desc");}}
public static string V12_Evt_4_Dia_1_Opt_2_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_2_Name");}}
public static string V12_Evt_4_Dia_1_Opt_3_Desc {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_3_Desc");}}
public static string V12_Evt_4_Dia_1_Opt_3_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_1_Opt_3_Name");}}
public static string V12_Evt_4_Dia_2_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_2_Desc_1");}}
public static string V12_Evt_4_Dia_3_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_3_Desc_1");}}
public static string V12_Evt_4_Dia_4_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Dia_4_Desc_1");}}
/// <summary>
/// Reading this Name calls Get with "Events_Texts/V12_Evt_4_Name". Like the other keys, it is the
/// prefix joined directly to the property name, with no separator beyond the slash.
/// </summary>
public static string V12_Evt_4_Name {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_4_Name");}}
/// <summary>
/// This is the only V12_Evt_5 accessor in this class body, so callers can reach only its Dia_1
/// Desc_1 text through Events_Texts here. It has no Opt or Name property alongside it.
/// </summary>
public static string V12_Evt_5_Dia_1_Desc_1 {get{ return ScriptLocalization.Get ("Events_Texts/V12_Evt_5_Dia_1_Desc_1");}}
}}}
