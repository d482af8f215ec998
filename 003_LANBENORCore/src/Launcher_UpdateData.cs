/*
 * Wraps a reply's data together with an error code, message, optional exception and request id,
 * and an EventArgs type hands that wrapper to event handlers. Success is judged only by ErrorCode
 * being zero, and Code reads the same number as a service status.
 */
using System;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Core
{
	public class ResponseEventArgs<T> : EventArgs
	{
		private Response<T> _response;
		public ResponseEventArgs(Response<T> response)
		{
			SetResponse(response);
		}

		public Response<T> Response
		{
			get { return _response; }
		}

		private void SetResponse(Response<T> response)
		{
			_response = response;
		}
	}
	public class Response<T>
	{
		private readonly System.Net.Sockets.SocketError _socketError;

		public Response(T data, int errorCode = 0, int requestId = 0)
		{
			SetData(data);
			SetErrorCode(errorCode);
			SetRequestId(requestId);
		}
		/// <summary>
		/// Unlike the first constructor, this one also records a message and an exception; both
		/// stay settable afterwards.
		/// </summary>
		public Response(T data, int errorCode, string errorMsg, CommonException ex = null, int requestId = 0)
		{
			SetData(data);
			SetErrorCode(errorCode);
			ErrorMsg = errorMsg;
			Exception = ex;
			SetRequestId(requestId);
		}
	public Response(T data, System.Net.Sockets.SocketError socketError, int requestId = 0)
		{
			SetData(data);
			_socketError = socketError;
			// A Success socket result leaves ErrorCode at 0, so IsSuccess holds; any other result
			// stores its numeric value and its name as the error.
			if (_socketError != System.Net.Sockets.SocketError.Success)
			{
				SetErrorCode((int)socketError);
				ErrorMsg = socketError.ToString();
			}

			SetRequestId(requestId);
		}

		public override string ToString()
		{
			return base.ToString();
		}

		public T Data { get; private set; }

		/// <summary>The reply's data, as the follow-limit grid names it.</summary>
		public T SubRspPackData => Data;
		private void SetData(T value)
		{
			Data = value;
		}

		public int ErrorCode { get; private set; }
		private void SetErrorCode(int value)
		{
			ErrorCode = value;
		}

		public string ErrorMsg { get; set; }

		public CommonException Exception { get; set; }

		public int RequestId { get; private set; }
		private void SetRequestId(int value)
		{
			RequestId = value;
		}

		/// <summary>ErrorCode as a service status (0: success)</summary>
		public E_SERV_STATUS_TYPE Code => (E_SERV_STATUS_TYPE)ErrorCode;

		public bool IsSuccess => ErrorCode == 0;
	}
}
