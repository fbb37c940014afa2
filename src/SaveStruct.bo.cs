/*
 * Declares serializable enums whose members count up from zero, so a stored integer is just a
 * member's position; inserting or reordering members changes what saved values mean.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
[Serializable]
public enum lokacje {
	miasto = 0,
	park,
	centrumRozrywki,
	las,
	staw,
	farma,
	studioWizazu,
	minigra,
}
[Serializable]
public enum minigry {
	memory = 0,
	puzzle,
	strzelnica,
	wyscigi,
	balansowanieNaPilce,
	multi,
}
[Serializable]
public enum minigryTrigger {
	cyrk = 0,
	skatepark,
	aquapark,
}

[Serializable]
public enum bramy {
	/// <summary>
	/// Shares names with lokacje but in another order, so values don't convert by integer: staw is
	/// 2 here and 4 in lokacje.
	/// </summary>
	miasto = 0,
	park,
	staw,
	las,
	centrumRozrywki,
	farma,
}

[Serializable]
public enum budynki {
	apteka = 0,
	biblioteka,
	cyrk,
	dyskoteka,
	kawiarnia,
	restauracja,
	salonPieknosci,
	sklep,
	studioWizazu,
	teatr,
	uniwersytet,
	szkola,
	placZabaw,
	amfiteatr,
	gazeta,
}

[Serializable]
public enum gry {
	balansowanie = 0,
	strzelnica,
	memory,
	puzzle,
	wyscigi,
}

[Serializable]
public enum ControlState  {
  WaitingForFirstTouch=0,
  WaitingForSecondTouch,
  MovingCharacter,
  WaitingForMovement,
  ZoomingCamera,
  RotatingCamera,
  WaitingForNoFingers
}

[Serializable]
public enum ConstraintAxis {
	X=0,
	Y,
	Z
} 
