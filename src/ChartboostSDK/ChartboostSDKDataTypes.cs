namespace ChartboostSDK
{
	/// <summary>
	/// Reasons a click on an ad can fail.
	/// </summary>
	public enum CBClickError
	{
		UriInvalid, 		// INVALID_URI - the uri specified by the server is invalid	
		UriUnrecognized, 	// UNRECOGNIZED_URI - the uri is valid, but not recognized 	
		AgeGateFailure, 	// AGE_GATE_FAILURE - age gate failed 	
		Internal 			// INTERNAL - some other internal error has occurred
	}
	
	/// <summary>
	/// Ignore is 0, so it is the value of an unset field.
	/// </summary>
	public enum CBStatusBarBehavior 
	{
		Ignore, 			// Let the OS define the status bar appearance ignoring all other SDK settings. Default
		RespectButtons,	 	// Changes in the SDK status bar settings will apply unless overriden by an ads SB appearance.
		Respect,			// Changes in the SDK status bar settings will apply over any ads SB appearance settings.
	}
	
	/// <summary>
	/// The values are explicit and start at 1, so 0 is not a defined level type.
	/// </summary>
	public enum CBLevelType 
	{
		HIGHEST_LEVEL_REACHED = 1, 	// 1 - the user has reached the highest game level achieved
		CURRENT_AREA		  = 2, 	// 2 - the user's current play area
		CHARACTER_LEVEL	      = 3, 	// 3 - the level of the user's game 
		OTHER_SEQUENTIAL	  = 4, 	// 4 - any other unnamed sequential level/area descriptor
		OTHER_NONSEQUENTIAL	  = 5, 	// 5 - any other unnamed nonsequential level/area descriptor
	}	
}
