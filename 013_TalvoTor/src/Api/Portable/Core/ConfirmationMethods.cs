/*
 * Flag set of confirmation methods whose bits start at 1 << 2 (4), so bits 0 and 1 are unused and
 * no member names 0; Sms | Push, for example, is 8 + 64 = 72.
 */
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	[Flags]
	public enum ConfirmationMethods
	{
		Captcha = 1 << 2,

		Sms = 1 << 3,

		Enum = 1 << 4,

		EnumTrans = 1 << 5,

		Push = 1 << 6,

		Submit = 1 << 7,

		CaptchaImage = 1 << 8,

		ManualConfirm = 1 << 9,

		PinCode = 1 << 10,

		ResponseCode = 1 << 11
	}
}
