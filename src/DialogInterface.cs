using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Dialog interface.
/// 
/// Defines which button was pressed
/// </summary>
public enum DialogInterface
{
	/// <summary>
	/// Negative values match Android's dialog button constants for positive, negative and neutral.
	/// </summary>
	Positive = -1, 
	Negative = -2,
	Neutral = -3
};
