/*
 * Declares an empty class Main whose constructor does nothing.
 */
namespace GUI.Forms { 
	public class Main { 
		public Main() { 
		} 
	}
}
