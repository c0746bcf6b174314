/// <summary>
/// Enumerates three choices, noAdditional, AllRequired and NoneRequired, with the values 0, 1 and
/// 2.
/// </summary>
public enum TableListType { noAdditional, AllRequired, NoneRequired };
