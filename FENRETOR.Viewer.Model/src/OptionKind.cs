internal enum OptionKind
{
	First = 0,
	Second = 1,
	Third = 2,
	Fourth = 3,
	ChartColor = First,
	ChartColors = First,
	OverlayOffset = Second,
	JoinTime = Third,
	Info = Fourth
}
