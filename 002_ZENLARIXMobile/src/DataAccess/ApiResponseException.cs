/*
 * Exception carrying an API response's HTTP status code alongside an optional message.
 */
using System.Net;

namespace ZENLARIX.Mobile.DataAccess;

internal class ApiResponseException : Exception
{
	/// <summary>
	/// additionalInfo becomes the Message and is empty when omitted.
	/// </summary>
	internal ApiResponseException(HttpStatusCode statusCode, string additionalInfo = "")
		: base(additionalInfo)
	{
		this.StatusCode = statusCode;
	}

	internal HttpStatusCode StatusCode { get; }
}
