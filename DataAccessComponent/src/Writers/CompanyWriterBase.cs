/*
 * Builds the stored procedure objects used to delete, find, insert, update and list Company rows,
 * each loaded with an array of SqlClient parameters read from a Company instance. The public
 * factories call the internal parameter builders. Delete and find share the single CompanyID key
 * parameter, insert sends the 25 non-key columns, and update sends those same columns followed by
 * the key. Every member is static and keeps no state, so the methods can be called in any order. A
 * null Company makes the find, insert and update factories return null, while delete still returns
 * a procedure whose one parameter slot is null.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
namespace DataAccessComponent.DataManager.Writers{
/// <summary>
/// A class for handling database operations on the Company table.
/// </summary>
	public class CompanyWriterBase{
///<summary>
/// Method to create the primary key parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreatePrimaryKeyParameter(Company company)
        {
            // The array always has exactly one slot. When company is null it is returned with that
            // slot still null rather than as an empty array, so callers see Length 1 either way.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter;
            if (company != null)
            {
                // SqlClient infers the parameter's SQL type from the CompanyID value, since only a
                // name and a value are given.
                parameter = new System.Data.SqlClient.SqlParameter("@CompanyID", company.CompanyID);
                parameters[0] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an DeleteStoredProcedure
/// </summary>
        public static DeleteCompanyStoredProcedure CreateDeleteCompanyStoredProcedure(Company company)
        {
            // Unlike the find, insert and update factories, this one has no null test. It always
            // returns a procedure, and for a null company its Parameters holds a single null
            // element.
            DeleteCompanyStoredProcedure storedProcedure = new DeleteCompanyStoredProcedure();
            storedProcedure.Parameters = CreatePrimaryKeyParameter(company);
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FindStoredProcedure
/// </summary>
        public static FindCompanyStoredProcedure CreateFindCompanyStoredProcedure(Company company)
        {
            // Starts as null so that a null company yields no procedure at all; callers must test
            // the result before using it.
            FindCompanyStoredProcedure storedProcedure = null;
            if (company != null)
            {
                storedProcedure = new FindCompanyStoredProcedure();
                storedProcedure.Parameters = CreatePrimaryKeyParameter(company);
            }
            return storedProcedure;
        }
        
///<summary>
/// Method to create the insert parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateInsertParameters(Company company)
        {
            // There are 25 slots, indices 0 to 24, one per non-key column in alphabetical order of
            // parameter name. Adding a column means growing this size and the matching array in
            // CreateUpdateParameters, or the new assignment throws IndexOutOfRangeException.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[25];

            // One variable is reused for every parameter. Each new parameter is stored in the
            // array before the variable is overwritten, so no earlier parameter is lost.
            System.Data.SqlClient.SqlParameter parameter = null;
            if (company != null)
            {
                // A parameter built from a value lets SqlClient infer the SQL type. A null string
                // property is passed as a null Value, not as DBNull.Value.
                parameter = new System.Data.SqlClient.SqlParameter("@AccountLimit", company.AccountLimit );
                parameters[0] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Active", company.Active );
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@AddressID", company.AddressID );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@ContactName", company.ContactName );
                parameters[3] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountMonthCount", company.CountMonthCount );
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountTotalCount", company.CountTotalCount );
                parameters[5] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountYearCount", company.CountYearCount );
                parameters[6] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@EmailAddress", company.EmailAddress );
                parameters[7] = parameter;
                // Expires is given the SmallDateTime type explicitly and its value is set
                // separately, because SmallDateTime only holds dates from 1900-01-01 onward.
                parameter = new System.Data.SqlClient.SqlParameter("@Expires", System.Data.SqlDbType.SmallDateTime );
                // An unset DateTime, 0001-01-01, has Year 1, which is below 1900, so it is sent as
                // 1900-01-01. A date such as 2030-05-01 passes through unchanged.
                if (company.Expires.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = company.Expires;
                }
                parameters[8] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@LicenseKey", company.LicenseKey );
                parameters[9] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@LoginID", company.LoginID );
                parameters[10] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@MonthCount", company.MonthCount );
                parameters[11] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Name", company.Name );
                parameters[12] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxMonthCount", company.OutBoxMonthCount );
                parameters[13] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxTotalCount", company.OutBoxTotalCount );
                parameters[14] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxYearCount", company.OutBoxYearCount );
                parameters[15] = parameter;
                // Password is sent exactly as the Company holds it; this method applies no
                // encoding of its own.
                parameter = new System.Data.SqlClient.SqlParameter("@Password", company.Password );
                parameters[16] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Phone", company.Phone );
                parameters[17] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageMonthCount", company.StorageMonthCount );
                parameters[18] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageTotalCount", company.StorageTotalCount );
                parameters[19] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageYearCount", company.StorageYearCount );
                parameters[20] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@TotalCount", company.TotalCount );
                parameters[21] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@UserID", company.UserID );
                parameters[22] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@WebAddress", company.WebAddress );
                parameters[23] = parameter;
                // This is the last non-key slot, index 24, so the array is now full.
                parameter = new System.Data.SqlClient.SqlParameter("@YearCount", company.YearCount );
                parameters[24] = parameter;
            }
            // For a null company, all 25 slots are null.
            return parameters;
        }
        
///<summary>
/// Method to create an InsertStoredProcedure
/// </summary>
        public static InsertCompanyStoredProcedure CreateInsertCompanyStoredProcedure(Company company)
        {
            // A null company gives a null procedure, so no insert procedure exists to run.
            InsertCompanyStoredProcedure storedProcedure = null;
            if (company != null)
            {
                storedProcedure = new InsertCompanyStoredProcedure();
                storedProcedure.Parameters = CreateInsertParameters(company);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create the update parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateUpdateParameters(Company company)
        {
            // There are 26 slots. The 25 insert columns sit at the same indices 0 to 24 as in
            // CreateInsertParameters, and the key follows at index 25.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[26];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (company != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@AccountLimit", company.AccountLimit );
                parameters[0] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Active", company.Active );
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@AddressID", company.AddressID );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@ContactName", company.ContactName );
                parameters[3] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountMonthCount", company.CountMonthCount );
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountTotalCount", company.CountTotalCount );
                parameters[5] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountYearCount", company.CountYearCount );
                parameters[6] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@EmailAddress", company.EmailAddress );
                parameters[7] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Expires", System.Data.SqlDbType.SmallDateTime );
                // This is the same 1900 floor as on the insert path. Change both builders together
                // so inserted and updated rows get the same Expires rule.
                if (company.Expires.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = company.Expires;
                }
                parameters[8] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@LicenseKey", company.LicenseKey );
                parameters[9] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@LoginID", company.LoginID );
                parameters[10] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@MonthCount", company.MonthCount );
                parameters[11] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Name", company.Name );
                parameters[12] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxMonthCount", company.OutBoxMonthCount );
                parameters[13] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxTotalCount", company.OutBoxTotalCount );
                parameters[14] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@OutBoxYearCount", company.OutBoxYearCount );
                parameters[15] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Password", company.Password );
                parameters[16] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@Phone", company.Phone );
                parameters[17] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageMonthCount", company.StorageMonthCount );
                parameters[18] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageTotalCount", company.StorageTotalCount );
                parameters[19] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@StorageYearCount", company.StorageYearCount );
                parameters[20] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@TotalCount", company.TotalCount );
                parameters[21] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@UserID", company.UserID );
                parameters[22] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@WebAddress", company.WebAddress );
                parameters[23] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@YearCount", company.YearCount );
                parameters[24] = parameter;
                // The key goes last and is the only parameter here that the insert builder does
                // not send.
                parameter = new System.Data.SqlClient.SqlParameter("@CompanyID", company.CompanyID);
                parameters[25] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an UpdateStoredProcedure
/// </summary>
        public static UpdateCompanyStoredProcedure CreateUpdateCompanyStoredProcedure(Company company)
        {
            // A null company returns null rather than a procedure with an empty parameter array.
            UpdateCompanyStoredProcedure storedProcedure = null;
            if (company != null)
            {
                storedProcedure = new UpdateCompanyStoredProcedure();
                storedProcedure.Parameters = CreateUpdateParameters(company);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FetchAllStoredProcedure
/// </summary>
        public static FetchAllCompanysStoredProcedure CreateFetchAllCompanysStoredProcedure(Company company)
        {
            // The company argument is never read. A new procedure is returned even when company is
            // null, and this method sets no parameters on it.
            FetchAllCompanysStoredProcedure storedProcedure = new FetchAllCompanysStoredProcedure();
            return storedProcedure;
        }
        
	}
}
