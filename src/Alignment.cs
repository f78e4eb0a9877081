/*
 * Declares enums for alignment anchors, motion modes, four leg cycle phases and nine touch
 * positions.
 */
using UnityEngine;

public enum Alignment {
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot,
}

[System.Serializable]
public enum MotionType{
	WalkCycle,
	Grounded,
}

public enum LegCyclePhase {
	Stance,
	Lift,
	Flight,
	Land
}

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
