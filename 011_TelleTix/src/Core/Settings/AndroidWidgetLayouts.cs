namespace TelleTix.Core.Settings
{
	/// <summary>
	/// Stored setting; existing entries keep their positions.
	/// </summary>
	public enum AndroidWidgetLayouts
	{
		/// <summary>
		/// Стандартный синий прямоугольник с актуальным балансом
		/// </summary>
		Blue,

		/// <summary>
		/// Синий прямоугольник с полупрозрачностью
		/// </summary>
		BlueTrans,

		/// <summary>
		/// Чёрный прямоугольник с не прозрачными иконками
		/// </summary>
		Black,
		/// <summary>
		/// Чёрный прямоугольник с полупрозрачностью
		/// </summary>
		BlackTrans
	}
}
