namespace NordeTia.Eventing
{
	/// <summary>
	/// Argument of SubscriptionResultHandler: what happened (ADD or DESTROY) and to which
	/// subscription.
	/// </summary>
	internal class SubscriptionResultMessage
	{
		public Subscription subscription { get; set; }

		public SubscriptionMessageType type { get; set; }

		public SubscriptionResultMessage(SubscriptionMessageType type, Subscription subscription)
		{
			this.type = type;
			this.subscription = subscription;
		}
	}
}
