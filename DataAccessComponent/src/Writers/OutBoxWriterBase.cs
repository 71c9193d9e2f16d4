/*
 * Builds delete, find, insert, update and fetch-all stored-procedure objects for OutBox messages.
 * Each public factory creates the matching StoredProcedureManager type and fills Parameters from
 * an internal helper that maps OutBox properties to named SqlParameters. The insert and update
 * helpers list the same twenty values in the same slot order; update appends the key at the end.
 * Both send and sent dates are typed as smalldatetime and clamped to 1900-01-01 when they are
 * earlier. Apart from delete, every factory returns null for a null OutBox.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class OutBoxWriterBase
	{
		internal static SqlParameter[] CreatePrimaryKeyParameter(OutBox outBox)
		{
			SqlParameter[] pk = new SqlParameter[1];
			if(outBox != null)
			{
				SqlParameter param = new SqlParameter("@OutboxID", outBox.OutboxID);
				pk[0] = param;
			}
			return pk;
		}

		/// <summary>
		/// There is no null check here. A null outBox still yields a delete procedure, and its only
		/// parameter slot is null.
		/// </summary>
		public static StoredProcedureManager.DeleteProcedures.DeleteOutBoxStoredProcedure CreateDeleteOutBoxStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.DeleteProcedures.DeleteOutBoxStoredProcedure deleteOutBoxStoredProcedure = new StoredProcedureManager.DeleteProcedures.DeleteOutBoxStoredProcedure();
			deleteOutBoxStoredProcedure.Parameters = CreatePrimaryKeyParameter(outBox);
			return deleteOutBoxStoredProcedure;
		}

		/// <summary>
		/// Returns null for a null outBox, so callers must test the result before reading its
		/// Parameters.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FindOutBoxStoredProcedure CreateFindOutBoxStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.FetchProcedures.FindOutBoxStoredProcedure findOutBoxStoredProcedure = null;
			if(outBox != null)
			{
				findOutBoxStoredProcedure = new StoredProcedureManager.FetchProcedures.FindOutBoxStoredProcedure();
				findOutBoxStoredProcedure.Parameters = CreatePrimaryKeyParameter(outBox);
			}
			return findOutBoxStoredProcedure;
		}

		/// <summary>
		/// Twenty parameters in a fixed order; with a null outBox all twenty slots stay null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters(OutBox outBox)
		{
			SqlParameter[] parameters = new SqlParameter[20];
			SqlParameter parameter = null;
			if(outBox != null)
			{
				parameter = new SqlParameter("@Attempts", outBox.Attempts);
				parameters[0] = parameter;

				parameter = new SqlParameter("@Cancelled", outBox.Cancelled);
				parameters[1] = parameter;

				parameter = new SqlParameter("@CancelledReason", outBox.CancelledReason);
				parameters[2] = parameter;

				parameter = new SqlParameter("@CompanyID", outBox.CompanyID);
				parameters[3] = parameter;

				parameter = new SqlParameter("@EmailAccountID", outBox.EmailAccountID);
				parameters[4] = parameter;

				parameter = new SqlParameter("@FromEmail", outBox.FromEmail);
				parameters[5] = parameter;

				parameter = new SqlParameter("@FromName", outBox.FromName);
				parameters[6] = parameter;

				parameter = new SqlParameter("@ImagePath", outBox.ImagePath);
				parameters[7] = parameter;

				parameter = new SqlParameter("@ImagePlacement", outBox.ImagePlacement);
				parameters[8] = parameter;

				parameter = new SqlParameter("@MessageBody", outBox.MessageBody);
				parameters[9] = parameter;

				// SQL Server's smalldatetime range begins at 1900-01-01, so any SendTime in an
				// earlier year is replaced by that date. For example, a default DateTime (year 1)
				// is sent as 1900-01-01 00:00, while a SendTime in year 1900 or later passes
				// through unchanged.
				parameter = new SqlParameter("@SendTime", SqlDbType.SmallDateTime);
				if(outBox.SendTime.Year < 1900)				
				{
					parameter.Value = new DateTime(1900, 1, 1);
				}
				else
				{
					parameter.Value = outBox.SendTime;
				}
				parameters[10] = parameter;

				parameter = new SqlParameter("@Sent", outBox.Sent);
				parameters[11] = parameter;

				// SentTime gets the same 1900 floor as SendTime. A message whose SentTime was
				// never set is therefore still sent as a value inside the smalldatetime range.
				parameter = new SqlParameter("@SentTime", SqlDbType.SmallDateTime);
				if(outBox.SentTime.Year < 1900)				
				{
					parameter.Value = new DateTime(1900, 1, 1);
				}
				else
				{
					parameter.Value = outBox.SentTime;
				}
				parameters[12] = parameter;

				parameter = new SqlParameter("@SiteID", outBox.SiteID);
				parameters[13] = parameter;

				parameter = new SqlParameter("@Subject", outBox.Subject);
				parameters[14] = parameter;

				parameter = new SqlParameter("@SubscriberListID", outBox.SubscriberListID);
				parameters[15] = parameter;

				parameter = new SqlParameter("@ToEmail", outBox.ToEmail);
				parameters[16] = parameter;

				parameter = new SqlParameter("@ToName", outBox.ToName);
				parameters[17] = parameter;

				parameter = new SqlParameter("@ToPhoneNumber", outBox.ToPhoneNumber);
				parameters[18] = parameter;

				// @LicenseKey breaks the alphabetical run and sits at index 19. The update set
				// keeps it in that slot and places the key after it.
				parameter = new SqlParameter("@LicenseKey", outBox.LicenseKey);
				parameters[19] = parameter;

			}
			return parameters;
		}

		public static StoredProcedureManager.InsertProcedures.InsertOutBoxStoredProcedure CreateInsertOutBoxStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.InsertProcedures.InsertOutBoxStoredProcedure insertOutBoxStoredProcedure = null;
			if(outBox != null)
			{
				insertOutBoxStoredProcedure = new StoredProcedureManager.InsertProcedures.InsertOutBoxStoredProcedure();
				insertOutBoxStoredProcedure.Parameters = CreateInsertParameters(outBox);
			}
			return insertOutBoxStoredProcedure;
		}

		internal static SqlParameter[] CreateUpdateParameters(OutBox outBox)
		{
			SqlParameter[] parameters = new SqlParameter[21];
			SqlParameter parameter = null;
			if(outBox != null)
			{
				parameter = new SqlParameter("@Attempts", outBox.Attempts);
				parameters[0] = parameter;

				parameter = new SqlParameter("@Cancelled", outBox.Cancelled);
				parameters[1] = parameter;

				parameter = new SqlParameter("@CancelledReason", outBox.CancelledReason);
				parameters[2] = parameter;

				parameter = new SqlParameter("@CompanyID", outBox.CompanyID);
				parameters[3] = parameter;

				parameter = new SqlParameter("@EmailAccountID", outBox.EmailAccountID);
				parameters[4] = parameter;

				parameter = new SqlParameter("@FromEmail", outBox.FromEmail);
				parameters[5] = parameter;

				parameter = new SqlParameter("@FromName", outBox.FromName);
				parameters[6] = parameter;

				parameter = new SqlParameter("@ImagePath", outBox.ImagePath);
				parameters[7] = parameter;

				parameter = new SqlParameter("@ImagePlacement", outBox.ImagePlacement);
				parameters[8] = parameter;

				parameter = new SqlParameter("@MessageBody", outBox.MessageBody);
				parameters[9] = parameter;

				parameter = new SqlParameter("@SendTime", SqlDbType.SmallDateTime);
				// The same clamp as in the insert set is repeated here, so an update cannot push a
				// pre-1900 SendTime into the smalldatetime column.
				if(outBox.SendTime.Year < 1900)				
				{
					parameter.Value = new DateTime(1900, 1, 1);
				}
				else
				{
					parameter.Value = outBox.SendTime;
				}
				parameters[10] = parameter;

				parameter = new SqlParameter("@Sent", outBox.Sent);
				parameters[11] = parameter;

				parameter = new SqlParameter("@SentTime", SqlDbType.SmallDateTime);
				if(outBox.SentTime.Year < 1900)				
				{
					parameter.Value = new DateTime(1900, 1, 1);
				}
				else
				{
					parameter.Value = outBox.SentTime;
				}
				parameters[12] = parameter;

				parameter = new SqlParameter("@SiteID", outBox.SiteID);
				parameters[13] = parameter;

				parameter = new SqlParameter("@Subject", outBox.Subject);
				parameters[14] = parameter;

				parameter = new SqlParameter("@SubscriberListID", outBox.SubscriberListID);
				parameters[15] = parameter;

				parameter = new SqlParameter("@ToEmail", outBox.ToEmail);
				parameters[16] = parameter;

				parameter = new SqlParameter("@ToName", outBox.ToName);
				parameters[17] = parameter;

				parameter = new SqlParameter("@ToPhoneNumber", outBox.ToPhoneNumber);
				parameters[18] = parameter;

				parameter = new SqlParameter("@LicenseKey", outBox.LicenseKey);
				parameters[19] = parameter;

				parameter = new SqlParameter("@OutboxID", outBox.OutboxID);
				parameters[20] = parameter;

			}
			return parameters;
		}

		/// <summary>
		/// A null record gives a null result. Otherwise the procedure carries all twenty-one update
		/// parameters, with the key last.
		/// </summary>
		public static StoredProcedureManager.UpdateProcedures.UpdateOutBoxStoredProcedure CreateUpdateOutBoxStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.UpdateProcedures.UpdateOutBoxStoredProcedure updateOutBoxStoredProcedure = null;
			if(outBox != null)
			{
				updateOutBoxStoredProcedure = new StoredProcedureManager.UpdateProcedures.UpdateOutBoxStoredProcedure();
				updateOutBoxStoredProcedure.Parameters = CreateUpdateParameters(outBox);
			}
			return updateOutBoxStoredProcedure;
		}

		/// <summary>
		/// The outBox argument is never read in this base version. The OutBoxWriter subclass hides
		/// this method to act on LoadUnsentMessages.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure CreateFetchAllOutBoxsStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure fetchAllOutBoxsStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure();
			return fetchAllOutBoxsStoredProcedure;
		}
	}
}
