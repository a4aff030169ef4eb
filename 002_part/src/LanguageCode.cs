/// <summary>
/// The languages the option screen can set. The names match the language buttons ("FR", "JA"...)
/// and the string tables in Resources/Languages/.
/// </summary>
public enum LanguageCode
{
	DE,
	EN,
	ES,
	FR,
	IT,
	JA,
	KO,
	PT,
	RU,
	ZH
}
