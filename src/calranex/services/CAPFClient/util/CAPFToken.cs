/*
 * A single-use permit: take() returns true once, then false until reset() makes it available
 * again; a new token starts available.
 */
namespace com.calranex.services.CAPFClient.util
{
	public sealed class CAPFToken:System.Object
	{
		/// <summary>Set by reset() and cleared by take().
		/// </summary>
		internal bool available = false;

        public bool take()
		{
			if (available)
			{
				lock (this)
				{
					// The check is repeated under the lock so that two racing takers cannot both
					// succeed.
					if (available)
					{
						available = false;
						return true;
					}
				}
			}
			return false;
		}
		
        public void reset()
		{
			lock (this)
			{
				available = true;
			}
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CAPFToken()
		{
			reset();
		}
	}
}
