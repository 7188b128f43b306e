namespace ChartboostSDK
{
	/// <summary>
	/// These explicit integer values identify each click error, so existing members should keep
	/// their numbers.
	/// </summary>
	public enum CBClickError
	{
		// The URI provided by the SDK was invalid
		UriInvalid = 0,
		// The app was unable to recognize the scheme of the URI provided by the SDK
		UriUnrecognized = 1,
		// The end user did not successfully pass the age gate necessary for them to click the ad
		AgeGateFailure = 2,
		// An internal failure occurred; the end user should NOT be redirected to the App Store or local browser
		Internal = 3,
	}

	/// <summary>
	/// Numbering starts at 1, so zero is not a valid level type.
	/// </summary>
	public enum CBLevelType {
		// The highest level reached.
		HIGHEST_LEVEL_REACHED = 1,
		// The current area being played
		CURRENT_AREA = 2,
		// The level of the character
		CHARACTER_LEVEL = 3,
		// A level type not described by another enum value where the progression of levels is sequential,
		// i.e. tutorial tower level 7
		OTHER_SEQUENTIAL = 4,
		// A level type not described by another enum value where the progression of levels is not sequential,
		// i.e. the first mission played was mission 13 and the second mission played was mission 2 
		OTHER_NONSEQUENTIAL = 5,
	}

	/// <summary>
	/// Each value picks how the interstitial frame treats the status bar; zero is the default that
	/// ignores it.
	/// </summary>
	public enum CBStatusBarBehavior {
		// Legacy SDK behavior, status bar is ignored when the SDK calculates the frame of the interstitial
		Ignore = 0,
		// SDK 3.8 behavior, status bar is ignored if it is not visible and respected when visible
		RespectButtons = 1,
		// SDK 3.7 behavior, status bar is respected even if it is not visible
		Respect = 2,
	}
}
