/*
 * Helpers that wrap plain strings and model objects in HL7 v3 data type objects (II, ON, PN, CE,
 * TS, TEL, AD, EN), used as the base class of the feed builder. Most return null when the input is
 * empty, so the caller's element stays unset. Every helper that returns an array returns at most
 * one entry. SetPersonName and SetAddr keep only the parts with text, and return null when none is
 * left.
 */
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
    internal class PIXCommonDataTypeMethod
    {
        /// <summary>
        /// 고유한 ID를 생성합니다.
        /// </summary>
        /// <returns></returns>
        public II SetUniqueId()
        {
            // A new GUID string is used as the root, with no extension.
            return new II() { root = Guid.NewGuid().ToString() };
        }

        /// <summary>
        /// Extension, Root를 Id로 변환하여 배열로 반환합니다.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public II[] SetIds(string root, string extension)
        {
            // With an empty root no id is built. For example SetIds("1.2.3", "") gives one II with
            // root "1.2.3" and no extension.
            if (string.IsNullOrEmpty(root)) return null;

            List<II> lstRtnValue = new List<II>();
            II rtnValue = new II();
            rtnValue.root = root;

            if (!string.IsNullOrEmpty(extension))
            {
                rtnValue.extension = extension;
            }

            lstRtnValue.Add(rtnValue);

            return lstRtnValue.ToArray();
        }

        /// <summary>
        /// 기관의 이름을 반환합니다.
        /// </summary>
        /// <param name="organizationName"></param>
        /// <returns></returns>
        public ON[] SetOrganizationName(string organizationName)
        {
            if (string.IsNullOrEmpty(organizationName)) return null;

            List<ON> lstRtnValue = new List<ON>();
            ON rtnValue = new ON() { Text = new string[] { organizationName } };
            lstRtnValue.Add(rtnValue);

            return lstRtnValue.ToArray();
        }

        /// <summary>
        /// Patient의 PersonName을 PN[]형태로 반환합니다.
        /// </summary>
        /// <param name="personName"></param>
        /// <returns></returns>
        public PN[] SetPersonName(PersonNameModel personName)
        {
            List<PN> lstRtnValue = new List<PN>();

            // personName must not be null. Each part is wrapped in its own typed element, in the
            // order family, given, prefix, suffix.
            enfamily enfamily = new enfamily() { Text = new string[] { personName.Family } };
            engiven engiven = new engiven() { Text = new string[] { personName.Given } };
            enprefix enprefix = new enprefix() { Text = new string[] { personName.Prefix } };
            ensuffix ensuffix = new ensuffix() { Text = new string[] { personName.Suffix } };

            ENXP[] arrENXP = null;
            arrENXP = new ENXP[] { enfamily, engiven, enprefix, ensuffix };
            // Parts whose text is null or empty are dropped and the order is kept. For example
            // Family "Kim" with an empty Given, Prefix and Suffix leaves only the family element.
            var lstENXP = arrENXP.Where(item => !string.IsNullOrEmpty(item.Text[0]));

            PN rtnValue = new PN
            {
                Items = lstENXP.ToArray()
            };

            // When every name part is empty, null is returned rather than an empty name.
            if (rtnValue.Items.Length == 0)
                return null;

            lstRtnValue.Add(rtnValue);

            return lstRtnValue.ToArray();
        }

        /// <summary>
        /// Gender에 대해 Code를 반환합니다.
        /// </summary>
        /// <param name="gender"></param>
        /// <returns></returns>
        public CE SetGenderCode(string gender)
        {
            // No check is made, so a null gender gives a CE whose code is null.
            return new CE
            {
                code = gender
            };
        }

        /// <summary>
        /// 환자의 BirthTime을 설정합니다.
        /// </summary>
        /// <param name="birthString"></param>
        /// <returns></returns>
        public TS SetBirthTime(string birthString)
        {
            // An empty birth string leaves birthTime null; a non-empty one is copied as given,
            // with no format check.
            if (string.IsNullOrEmpty(birthString))
                return null;

            TS rtnValue = new TS() { value = birthString };

            return rtnValue;
        }

        /// <summary>
        /// 전화번호를 설정합니다. 
        /// </summary>
        /// <param name="telNum"></param>
        /// <returns></returns>
        public TEL[] SetTelecom(string telNum)
        {
            List<TEL> lstRtnValue = new List<TEL>();

            // An empty number gives an empty array, not null; a number is tagged with the use code
            // "MC".
            if (!string.IsNullOrEmpty(telNum))
            {
                TEL rtnValue = new TEL() { use = new string[] { "MC" }, value = telNum };
                lstRtnValue.Add(rtnValue);
            }

            return lstRtnValue.ToArray();
        }

        /// <summary>
        /// 주소를 설정합니다.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public AD[] SetAddr(AddressModel address)
        {
            List<AD> lstRtnValue = new List<AD>();

            // address must not be null. Its six parts are wrapped from street line through
            // country, in that order.
            adxpstreetAddressLine adxpstreetAddressLine = new adxpstreetAddressLine() { Text = new string[] { address.StreetAddressLine } };
            adxpcounty adxpcounty = new adxpcounty() { Text = new string[] { address.County } };
            adxpcity adxpcity = new adxpcity() { Text = new string[] { address.City } };
            adxpstate adxpstate = new adxpstate() { Text = new string[] { address.State } };
            adxppostalCode adxppostalCode = new adxppostalCode() { Text = new string[] { address.PostalCode } };
            adxpcountry adxpcountry = new adxpcountry() { Text = new string[] { address.Country } };

            ADXP[] arrADXP = null;
            arrADXP = new ADXP[] { adxpstreetAddressLine, adxpcounty, adxpcity, adxpstate, adxppostalCode, adxpcountry };
            // Empty parts are dropped as in SetPersonName; an address with only City and Country
            // keeps just those two, in order.
            var lstADXP = arrADXP.Where(item => !string.IsNullOrEmpty(item.Text[0]));

            AD rtnValue = new AD()
            {
                Items = lstADXP.ToArray()
            };

            // An address with no filled parts gives null.
            if (rtnValue.Items.Length == 0)
                return null;

            lstRtnValue.Add(rtnValue);

            return lstRtnValue.ToArray();
        }

        /// <summary>
        /// 작성기기의 Name을 반환합니다.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns></returns>
        public EN[] SetDeviceName(string sourceName)
        {
            // An empty source name gives null; otherwise one EN holding the name is returned.
            if (string.IsNullOrEmpty(sourceName)) return null;

            List<EN> lstRtnValue = new List<EN>();
            EN rtnValue = new EN() { Text = new string[] { sourceName } };
            lstRtnValue.Add(rtnValue);

            return lstRtnValue.ToArray();
        }
    }
}
