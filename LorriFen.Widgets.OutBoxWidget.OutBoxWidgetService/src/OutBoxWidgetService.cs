#region using directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using ObjectLibrary.BusinessObjects;
using DataGateway;
using LorriFen.Widgets;
using LorriFen.Widgets.Shared;
using LorriFen.Widgets.Shared.Delegates;
using LorriFen.Widgets.Shared.Interfaces;
using LorriFen.Widgets.Shared.Util;
using System.Security.Cryptography;

#endregion

namespace LorriFen.Widgets.OutBoxWidget.OutBoxWidgetService
{
    #region class OutBoxWidgetService
    /// <summary>
    /// This class is the primary WCF service for the OutBoxWidget 
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class OutBoxWidgetService : IOutBoxWidgetService
    {
        #region Private Variables
        private ShowMessageOnServerCallBack showMessageOnServer;
        #endregion

        #region Methods

            #region AddBlockList(BlockList blockList)
            /// <summary>
            /// This method returns the AddBlockList
            /// </summary>
            public BlockList AddBlockList(BlockList blockList)
            {
                // verify the blockList object is valid
                if (blockList != null)
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if (blockList.CompanyID > 0)
                    {
                        // Load the company
                        Company company = gateway.FindCompany(blockList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(blockList.LicenseKey)))
                        {
                            // Make sure the BlockList has an Email Address and a SiteID
                            if ((TextHelper.Exists(blockList.EmailAddress)) && (blockList.SiteID > 0))
                            {
                                // Set the time it was created to DateTime.Now
                                blockList.DateBlocked = DateTime.Now;

                                // Save the blockList Object
                                bool saved = gateway.SaveBlockList(ref blockList);

                                // if the save failed
                                if (!saved)
                                {
                                    // set the return value to null
                                    blockList = null;
                                }
                            }
                            else
                            {
                                // set the return value to null
                                blockList = null;
                            }
                        }
                        else
                        {
                            // Set the blockList to null to indicate a failure
                            blockList = null;
                        }
                    }
                    else
                    {
                        // Set the blockList to null to indicate a failure
                        blockList = null;
                    }
                }

                // return value
                return blockList;
            }
            #endregion

            #region AddSubscriberList(SubscriberList subscriberList)
            /// <summary>
            /// This method returns the AddSubscriberList
            /// </summary>
            public SubscriberList AddSubscriberList(SubscriberList subscriberList)
            {
                // verify the subscriberList object is valid
                if (subscriberList != null)
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if (subscriberList.CompanyID > 0)
                    {
                        // Load the company
                        Company company = gateway.FindCompany(subscriberList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberList.LicenseKey)))
                        {
                            // Make sure the SubscriberList has a name
                            // and that an existing list belongs to this company
                            if ((TextHelper.Exists(subscriberList.SubscriberListName)) && ((subscriberList.SubscriberListID <= 0) || (IsOwnedByCompany(gateway, subscriberList))))
                            {
                                // Set the time it was created to DateTime.Now
                                subscriberList.DateModified = DateTime.Now;

                                // Save the subscriberList Object
                                bool saved = gateway.SaveSubscriberList(ref subscriberList);

                                // if the save failed
                                if (!saved)
                                {
                                    // set the return value to null
                                    subscriberList = null;
                                }
                            }
                            else
                            {
                                // set the return value to null
                                subscriberList = null;
                            }
                        }
                        else
                        {
                            // Set the subscriberList to null to indicate a failure
                            subscriberList = null;
                        }
                    }
                    else
                    {
                        // Set the subscriberList to null to indicate a failure
                        subscriberList = null;
                    }
                }

                // return value
                return subscriberList;
            }
            #endregion

            #region AddSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            /// <summary>
            /// This method returns the AddSubscriberListDetail
            /// </summary>
            public SubscriberListDetail AddSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            {
                // verify the subscriberListDetail object is valid
                if (subscriberListDetail != null)
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if (subscriberListDetail.CompanyID > 0)
                    {
                        // Load the company
                        Company company = gateway.FindCompany(subscriberListDetail.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberListDetail.LicenseKey)))
                        {
                            // Make sure the SubscriberListDetail has at least an Email Address
                            // and a valid SubscriberListID that belongs to this company
                            if ((TextHelper.Exists(subscriberListDetail.ToEmail)) && (subscriberListDetail.SubscriberListID > 0) && (IsOwnedByCompany(gateway, subscriberListDetail)))
                            {
                                // Set the time it was created to DateTime.Now
                                subscriberListDetail.CreatedDate = DateTime.Now;

                                // Save the subscriberListDetail Object
                                bool saved = gateway.SaveSubscriberListDetail(ref subscriberListDetail);

                                // if the save failed
                                if (!saved)
                                {
                                    // set the return value to null
                                    subscriberListDetail = null;
                                }
                            }
                            else
                            {
                                // set the return value to null
                                subscriberListDetail = null;
                            }
                        }
                        else
                        {
                            // Set the subscriberListDetail to null to indicate a failure
                            subscriberListDetail = null;
                        }
                    }
                    else
                    {
                        // Set the subscriberListDetail to null to indicate a failure
                        subscriberListDetail = null;
                    }
                }

                // return value
                return subscriberListDetail;
            }
            #endregion

            #region FindSubscriberList(SubscriberList tempSubscriberList)
            /// <summary>
            /// This method returns the SubscriberList
            /// </summary>
            public SubscriberList FindSubscriberList(SubscriberList tempSubscriberList)
            {
                // initial value
                SubscriberList subscriberList = null;

                // verify the tempSubscriberList object is valid
                if ((tempSubscriberList != null))
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID and SubscriberListID
                    if ((tempSubscriberList.CompanyID > 0) && (tempSubscriberList.SubscriberListID > 0))
                    {
                        // Load the company
                        Company company = gateway.FindCompany(tempSubscriberList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(tempSubscriberList.LicenseKey)))
                        {
                            // find the SubscriberList
                            subscriberList = gateway.FindSubscriberList(tempSubscriberList.SubscriberListID);

                            // only return the SubscriberList when it belongs to this company
                            if ((subscriberList != null) && (subscriberList.CompanyID != tempSubscriberList.CompanyID))
                            {
                                subscriberList = null;
                            }
                        }
                    }
                }

                // return value
                return subscriberList;
            }
            #endregion

            #region FindSubscriberListDetail(SubscriberList subscriberList)
            /// <summary>
            /// This method returns the SubscriberListDetail for the existing subscriberList
            /// </summary>
            public List<SubscriberListDetail> FindSubscriberListDetail(SubscriberList subscriberList)
            {
                // initial value
                List<SubscriberListDetail> subscriberListDetails = null;

                // verify the subscriberList object is valid
                if ((subscriberList != null))
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if ((subscriberList.CompanyID > 0))
                    {
                        // Load the company
                        Company company = gateway.FindCompany(subscriberList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberList.LicenseKey)))
                        {
                            // make sure the subscriberListID is valid
                            if ((subscriberList.SubscriberListID > 0) && (IsOwnedByCompany(gateway, subscriberList)))
                            {
                                // Create a temp SubscriberListDetail
                                SubscriberListDetail tempSubscriberListDetail = new SubscriberListDetail();

                                // indicate enough to get all details for a SubscriberList
                                tempSubscriberListDetail.FetchAllForSubscriberList = true;
                                tempSubscriberListDetail.SubscriberListID = subscriberList.SubscriberListID;

                                // Load the SubscriberListDetail
                                subscriberListDetails = gateway.LoadSubscriberListDetails(tempSubscriberListDetail);
                            }
                        }
                    }
                }

                // return value
                return subscriberListDetails;
            }
            #endregion

            #region RemoveSubscriberList(SubscriberList subscriberList)
            /// <summary>
            /// This method returns the RemoveSubscriberList
            /// </summary>
            public bool RemoveSubscriberList(SubscriberList subscriberList)
            {
                // initial value
                bool success = false;

                // verify the subscriberList object is valid
                if ((subscriberList != null))
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if ((subscriberList.CompanyID > 0))
                    {
                        // Load the company
                        Company company = gateway.FindCompany(subscriberList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberList.LicenseKey)))
                        {
                            // make sure the subscriberListID is valid
                            if ((subscriberList.SubscriberListID > 0) && (IsOwnedByCompany(gateway, subscriberList)))
                            {
                                // Delete the SubscriberList
                                success = gateway.DeleteSubscriberList(subscriberList.SubscriberListID);

                                // if the delete succeeds
                                if (success)
                                {
                                    // Create a temp SubscriberListDetail
                                    SubscriberListDetail tempSubscriberListDetail = new SubscriberListDetail();

                                    // indicate enough to DeleteAll the details for a SubscriberList
                                    tempSubscriberListDetail.DeleteAllForSubscriberList = true;
                                    tempSubscriberListDetail.SubscriberListID = subscriberList.SubscriberListID;

                                    // Delete the SubscriberListDetail
                                    success = gateway.DeleteSubscriberListDetail(0, tempSubscriberListDetail);
                                }
                            }
                        }
                    }
                }

                // return value
                return success;
            }
            #endregion
            
            #region RemoveSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            /// <summary>
            /// This method returns the RemoveSubscriberListDetail
            /// </summary>
            public bool RemoveSubscriberListDetail(SubscriberListDetail subscriberListDetail)
            {
                // initial value
                bool success = false;

                // verify the subscriberListDetail object is valid
                if ((subscriberListDetail != null))
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if ((subscriberListDetail.CompanyID > 0))
                    {
                        // Load the company
                        Company company = gateway.FindCompany(subscriberListDetail.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberListDetail.LicenseKey)))
                        {
                            // make sure the subscriberListID is valid
                            if ((subscriberListDetail.SubscriberListID > 0) && (IsOwnedByCompany(gateway, subscriberListDetail)))
                            {
                                // Delete the RemoveSubscriberListDetail
                                success = gateway.DeleteSubscriberListDetail(subscriberListDetail.SubscriberListDetailID);
                            }
                        }
                    }
                }

                // return value
                return success;
            }
            #endregion

            #region SendMessageToSubscriberList(OutBox outBoxItem, SubscriberList subscriberList)
            /// <summary>
            /// This method returns the SendMessageToSubscriberList
            /// </summary>
            public bool SendMessageToSubscriberList(OutBox outBoxItem, SubscriberList subscriberList)
            {
                // initial value
                bool success = false;

                // verify the subscriberList and outbox objects are valid
                if ((outBoxItem != null) && (subscriberList != null))
                {
                    // make sure the subscriber list has a CompanyID
                    if (subscriberList.CompanyID > 0)
                    {
                        // Create the gateway
                        Gateway gateway = new Gateway();

                        // Load the company
                        Company company = gateway.FindCompany(subscriberList.CompanyID);
                            
                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(subscriberList.LicenseKey)) && (IsOwnedByCompany(gateway, subscriberList)))
                        {
                            // Set the SubscriberListID of the OutBox
                            outBoxItem.SubscriberListID = subscriberList.SubscriberListID;

                            // Now save the OutBox object
                            success = gateway.SaveOutBox(ref outBoxItem);
                        }
                    }
                }

                // return value
                return success;
            }
            #endregion

            #region SendOutBoxItem(OutBox outBoxItem)
            /// <summary>
            /// This method returns the SendOutBoxItem
            /// </summary>
            public OutBox SendOutBoxItem(OutBox outBoxItem)
            {
                // verify the outBoxItem object is valid and has text
                if ((outBoxItem != null) && (outBoxItem.IsValid))
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Load the company
                    Company company = gateway.FindCompany(outBoxItem.CompanyID);  

                    // If the bool Company object is valid and it has a valid license key
                    if ((company != null) && (company.IsValidLicense(outBoxItem.LicenseKey)))
                    {
                        // verify the AccountLimit is greater than the MonthCount
                        if(company.AccountLimit > company.MonthCount)
                        {                            
                            // Now save the OutBox object
                            bool saved = gateway.SaveOutBox(ref outBoxItem);

                            // if the save failed for some reason
                            if (!saved)
                            {
                                // set the outboxitem to null to indicate the email wasn't sent
                                outBoxItem = null;
                            }
                        }
                        else
                        {
                            // set the outboxitem to null to indicate the email wasn't sent
                            outBoxItem = null;
                        }
                    }
                    else
                    {
                        // set the outboxitem to null to indicate the email wasn't sent
                        outBoxItem = null;
                    }
                }
                else
                {
                    // set the outboxitem to null to indicate the email wasn't sent
                    outBoxItem = null;
                }

                // return value
                return outBoxItem;
            }
            #endregion

            #region RemoveBlockList(BlockList blockList)
            /// <summary>
            /// This method returns the RemoveBlockList
            /// </summary>
            public bool RemoveBlockList(BlockList blockList)
            {
                // initial value
                bool success = false;

                // verify the blockList object is valid
                if (blockList != null)
                {
                    // Create the gateway
                    Gateway gateway = new Gateway();

                    // Get the Company ID
                    if (blockList.CompanyID > 0)
                    {
                        // Load the company
                        Company company = gateway.FindCompany(blockList.CompanyID);

                        // If the bool Company object is valid and it has a valid license key
                        if ((company != null) && (company.IsValidLicense(blockList.LicenseKey)))
                        {
                            // Make sure the BlockList has an Email Address and a SiteID
                            if ((TextHelper.Exists(blockList.EmailAddress)) && (blockList.SiteID > 0))
                            {
                                // Set the DateBlocked to DateTime.Now
                                blockList.DateBlocked = DateTime.Now;

                                // Delete the blockList
                                success = gateway.DeleteBlockList(0, blockList);    
                            }
                        }
                    }
                }

                // return value
                return success;
            }
            #endregion

            #region IsOwnedByCompany
            /// <summary>
            /// This method returns true if the stored SubscriberList belongs to the given company
            /// </summary>
            private static bool IsOwnedByCompany(Gateway gateway, SubscriberList subscriberList)
            {
                SubscriberList storedSubscriberList = gateway.FindSubscriberList(subscriberList.SubscriberListID);
                return ((storedSubscriberList != null) && (storedSubscriberList.CompanyID == subscriberList.CompanyID));
            }

            /// <summary>
            /// This method returns true if the stored SubscriberList of the detail belongs to the given company
            /// </summary>
            private static bool IsOwnedByCompany(Gateway gateway, SubscriberListDetail subscriberListDetail)
            {
                SubscriberList storedSubscriberList = gateway.FindSubscriberList(subscriberListDetail.SubscriberListID);
                return ((storedSubscriberList != null) && (storedSubscriberList.CompanyID == subscriberListDetail.CompanyID));
            }
            #endregion
        #endregion

        #region Properties
            #region HasShowMessageOnServer

            /// <summary>
            /// This property returns true if this object has a ShowMessageOnServer.
            /// </summary>
            public bool HasShowMessageOnServer
            {
                get
                {
                    // initial value
                    bool hasShowMessageOnServer = (this.ShowMessageOnServer != null);

                    // return value
                    return hasShowMessageOnServer;
                }
            }
            #endregion

            #region ShowMessageOnServer

            /// <summary>
            /// This property gets or sets the value for 'ShowMessageOnServer'.
            /// </summary>
            public ShowMessageOnServerCallBack ShowMessageOnServer
            {
                get { return showMessageOnServer; }
                set { showMessageOnServer = value; }
            }
            #endregion
        #endregion
    }
    #endregion
}
