/*
 * The class uses an empty primary constructor, so it is built the same way as a class with a
 * parameterless constructor.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class WindReading()
	{
		public int event_ptr {get; set; }
		public int Mult_ptr { get; set; }
		public int Heat_no { get; set; }
		public string Rnd_ltr { get; set; }
		public string wind_reading { get; set; }
	}
}
