namespace elmeVio.BriraTro.Shared.Constants
{
	/// <summary>
	/// Member names that list and grid sources use to pick the value, additional value, display
	/// text and checkbox value.
	/// </summary>
	public static class DataSourceMember
	{
		/// <summary>
		/// Konštanta pre názov člena v objekte, ktorý bi mal byť použitý pre získanie hodnoty
		/// </summary>
		public const string VALUE_MEMBER = "value_member";

		/// <summary>
		/// Konštanta pre názov člena v objekte, ktorý bi mal byť použitý pre získanie doplnkovej hodnoty
		/// </summary>
		public const string ADDITIONAL_VALUE_MEMBER = "additional_value_member";

		/// <summary>
		/// Konštanta pre názov člena v objekte, ktorý bi mal byť použitý pre získanie zobrazovanej hodnoty
		/// </summary>
		public const string DISPLAY_MEMBER = "display_member";

		/// <summary>
		/// Konštanta pre názov člena v objekte, ktorý bi mal byť použitý pre získanie hodnoty checkboxu
		/// </summary>
		public const string CHECK_BOX_VALUE_MEMBER = "check_box_value_member";
	}
}
