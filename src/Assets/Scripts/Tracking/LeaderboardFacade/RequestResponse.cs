using UnityEngine;

/// <summary>
/// Simple request response class, finished once ResultCallback or Cancel is called.
/// When a request is canceled, Error is set and the callback may still be called later.
/// </summary>
public class RequestResponse : IYieldInstruction
{	
	private bool mFinished = false;
	private string mError = null;
	private object mResult = null;
	
	public bool IsFinished {
		get {
			return mFinished;
		}
	}
	
	public string Error {
		get {
			Util.AssertTrue(mFinished, "Do not use Error field before IsFinished is set to true");
			return mError;
		}
	}
	
	public object Result {
		get {
			Util.AssertTrue(mFinished, "Do not use Error field before IsFinished is set to true");
			Util.AssertTrue((mError == null) || (mError != null && mResult == null), "Invalid state: returned error and result is not null");
			return mResult;
		}
	}
	
	public void Cancel()
	{
		mError = "Manually aborted";
		mFinished = true;
	}

	/// <summary>
	/// The first completion wins. After Cancel or an earlier result, later calls are ignored.
	/// </summary>
	public void ResultCallback(string error, object result)
	{
		// If it was canceled, keep the cancel error
		if (mFinished) {
			return;
		}
		
		mError = error;
		
		// If it didn't fail, set the result
		if (error == null) {
			// On error the result stays null, which is what the assertion in Result checks.
			mResult = result;
		}
		
		mFinished = true;
	}	
}
