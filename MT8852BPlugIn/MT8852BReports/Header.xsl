<?xml version="1.0" encoding="utf-8"?>
<!--
  Report header. The input is ScriptReportGenerator.WriteXml: <MT8852BHeader><Identity><Model/>
  <Serial/><Version/></Identity><Result/><EUTBTAddress/><EUTSerialId/><ElapsedTime/>
  <ConnectionTime/><ScriptNumber/><PluginVersion/><RxTxSettingsRange/></MT8852BHeader>.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />

  <xsl:template match="/MT8852BHeader">
    <div>
      <table border="1" cellpadding="2" cellspacing="0">
        <tr><th colspan="2">MT8852B Script <xsl:value-of select="ScriptNumber" /></th></tr>
        <tr><td>Result</td><td><xsl:value-of select="Result" /></td></tr>
        <tr><td>Instrument Model</td><td><xsl:value-of select="Identity/Model" /></td></tr>
        <tr><td>Instrument Serial</td><td><xsl:value-of select="Identity/Serial" /></td></tr>
        <tr><td>Instrument Firmware</td><td><xsl:value-of select="Identity/Version" /></td></tr>
        <tr><td>EUT Bluetooth Address</td><td><xsl:value-of select="EUTBTAddress" /></td></tr>
        <tr><td>EUT Serial Id</td><td><xsl:value-of select="EUTSerialId" /></td></tr>
        <tr><td>Elapsed Time</td><td><xsl:value-of select="ElapsedTime" /></td></tr>
        <tr><td>Connection Time (ms)</td><td><xsl:value-of select="ConnectionTime" /></td></tr>
        <tr><td>Script Number</td><td><xsl:value-of select="ScriptNumber" /></td></tr>
        <tr><td>Plug-in Version</td><td><xsl:value-of select="PluginVersion" /></td></tr>
        <tr><td>Rx/Tx Settings Range</td><td><xsl:value-of select="RxTxSettingsRange" /></td></tr>
      </table>
      <br />
    </div>
  </xsl:template>
</xsl:stylesheet>
