/*
 * Supplies the label strings for actions on an order as static read-only properties of an internal
 * class, not as enum members. Most of them read a property of NorbeVelAppsResources on every
 * access; the rest return fixed English literals.
 */
using NorbeVel.Mobile.Core.Resources;

namespace MobileDriver.Models.Enums
{
    static class OrderDetailsEnum
    {
        public static string MarkOutForDelivery => NorbeVelAppsResources.Mark_Out_For_Delivery;
        public static string SendArrivalCall => NorbeVelAppsResources.Send_Arrival_Call;
        public static string SkipArrivalCall => NorbeVelAppsResources.Skip_Arrival_Call;
        public static string EnterSignature => NorbeVelAppsResources.Enter_Signature;
        public static string SubmitProof => NorbeVelAppsResources.Submit_Proof_Of_Delivery;
        /// <summary>
        /// A literal rather than a resource, so this label does not change with the culture used by
        /// the resources; the same holds for the five properties from ReturnCollected to
        /// ViewAttachments.
        /// </summary>
        public static string CustomerSurvey => "Customer Survey";
        public static string FailOrder => NorbeVelAppsResources.Fail_Order;
        public static string ViewPackages => NorbeVelAppsResources.View_Packages;
        public static string ViewNotes => NorbeVelAppsResources.View_Notes;
        public static string ViewCalls => NorbeVelAppsResources.View_Calls;
        public static string DeliveryArrived => NorbeVelAppsResources.Update_Arrived;
        public static string ReturnCollected => "Collect Return";
        public static string ReturnedToStore => "Returned to Store";
        public static string ReturnedToWarehouse => "Returned to Warehouse";
        public static string ViewServices => "View Services";
        public static string ViewAttachments => "View Attachments";
    }
}
