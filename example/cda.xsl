<?xml version="1.0" encoding="utf-8"?>
<!-- The example's stylesheet: a CDA R2 document as plain HTML (title, patient, one heading and text per section). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:v3="urn:hl7-org:v3" exclude-result-prefixes="v3">
  <xsl:template match="/v3:ClinicalDocument">
    <html><xsl:text>&#10;</xsl:text>
      <head><title><xsl:value-of select="v3:title"/></title></head><xsl:text>&#10;</xsl:text>
      <body><xsl:text>&#10;</xsl:text>
        <h1><xsl:value-of select="v3:title"/> (<xsl:value-of select="v3:code/@displayName"/>)</h1><xsl:text>&#10;</xsl:text>
        <p>Patient <xsl:value-of select="v3:recordTarget/v3:patientRole/v3:id/@extension"/>, custodian <xsl:value-of select="v3:custodian//v3:name"/></p><xsl:text>&#10;</xsl:text>
        <xsl:for-each select="v3:component/v3:structuredBody/v3:component/v3:section">
          <h2><xsl:value-of select="v3:title"/></h2><xsl:text>&#10;</xsl:text>
          <table><xsl:for-each select=".//v3:tr"><tr><xsl:for-each select="v3:td"><td><xsl:value-of select="."/></td></xsl:for-each></tr><xsl:text>&#10;</xsl:text></xsl:for-each></table><xsl:text>&#10;</xsl:text>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
