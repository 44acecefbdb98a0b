/// <summary>
/// Achievement numbers as total_second.handle_total__show_achieve_Sign takes them.
/// </summary>
public class total_achieve_Name {

	// "About us" is achievement 19, as chooseCar03 shows it and achieve_list marks it.
	public const int enter_about_Us = 19;
}
