/*
 * Declares an empty Job data class whose constructor sets nothing.
 */
using UnityEngine;

namespace data{
	public class Job{
		
		public Job(){
		}
	}
}
