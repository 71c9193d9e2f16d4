#region using statements

using System.Collections.Generic;
using System.ServiceModel;
using ObjectLibrary.BusinessObjects;

#endregion

namespace LorriFen.Widgets.Shared.Interfaces
{
    #region interface IOutBoxWidgetService
    /// <summary>
    /// This interface is the service contract of the OutBoxWidgetService
    /// </summary>
    [ServiceContract(Namespace = "http://localhost:8733/LorriFen.Widgets.Shared/")]
    public interface IOutBoxWidgetService
    {
        #region Methods

            #region AddBlockList(BlockList blockList)
            /// <summary>
            /// This method adds a BlockList
            /// </summary>
            [OperationContract]
            BlockList AddBlockList(BlockList blockList);
            #endregion

            #region AddSubscriberList(SubscriberList subscriberList)
            /// <summary>
            /// This method adds a SubscriberList
            /// </summary>
            [OperationContract]
            SubscriberList AddSubscriberList(SubscriberList subscriberList);
            #endregion

            #region AddSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            /// <summary>
            /// This method adds a SubscriberListDetail
            /// </summary>
            [OperationContract]
            SubscriberListDetail AddSubscriberListDetail(SubscriberListDetail subscriberListDetail);
            #endregion

            #region FindSubscriberList(SubscriberList tempSubscriberList)
            /// <summary>
            /// This method returns the SubscriberList
            /// </summary>
            [OperationContract]
            SubscriberList FindSubscriberList(SubscriberList tempSubscriberList);
            #endregion

            #region FindSubscriberListDetail(SubscriberList subscriberList)
            /// <summary>
            /// This method returns the SubscriberListDetails for the existing subscriberList
            /// </summary>
            [OperationContract]
            List<SubscriberListDetail> FindSubscriberListDetail(SubscriberList subscriberList);
            #endregion

            #region RemoveBlockList(BlockList blockList)
            /// <summary>
            /// This method removes a BlockList
            /// </summary>
            [OperationContract]
            bool RemoveBlockList(BlockList blockList);
            #endregion

            #region RemoveSubscriberList(SubscriberList subscriberList)
            /// <summary>
            /// This method removes a SubscriberList and its details
            /// </summary>
            [OperationContract]
            bool RemoveSubscriberList(SubscriberList subscriberList);
            #endregion

            #region RemoveSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            /// <summary>
            /// This method removes a SubscriberListDetail
            /// </summary>
            [OperationContract]
            bool RemoveSubscriberListDetail(SubscriberListDetail subscriberListDetail);
            #endregion

            #region SendMessageToSubscriberList(OutBox outBoxItem, SubscriberList subscriberList)
            /// <summary>
            /// This method queues a message to a SubscriberList
            /// </summary>
            [OperationContract]
            bool SendMessageToSubscriberList(OutBox outBoxItem, SubscriberList subscriberList);
            #endregion

            #region SendOutBoxItem(OutBox outBoxItem)
            /// <summary>
            /// This method queues an OutBox item
            /// </summary>
            [OperationContract]
            OutBox SendOutBoxItem(OutBox outBoxItem);
            #endregion

        #endregion
    }
    #endregion
}
