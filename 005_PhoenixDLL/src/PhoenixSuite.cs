/// <summary>
/// Lists the suite members by name, with None meaning no member.
/// </summary>
public enum PhoenixSuite {Cala, Pata, Poto, Paga, Traga, Dela, Pega, Stata, Phoenix, None}
