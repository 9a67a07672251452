<?xml version="1.0" encoding="utf-8"?>
<!--
  Shared layout of the per-test reports. The input is one test as TestResultPackage.WriteXml
  writes it: <ABBR><AbrivatedName/><FullName/><Configuration/><Limits/><HopResults><HopMode/>
  <Result/>...</HopResults>...</ABBR>. Configuration and limits become name/value tables; each
  hop mode becomes one table with a row per result, led by the result's attributes (such as the
  EPC data rate) when results have any. The verdict is FAIL when any result has
  Passed = False.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />

  <!-- The columns of a hop results table: each element name found in its results, once. -->
  <xsl:key name="column" match="HopResults/Result/*" use="concat(generate-id(../..), '|', name())" />

  <xsl:template match="/*">
    <div>
      <b>
        <xsl:value-of select="FullName" /> (<xsl:value-of select="AbrivatedName" />)
        <xsl:if test="HopResults/Result/PacketType">
          - <xsl:value-of select="HopResults/Result/PacketType" />
        </xsl:if>
        <xsl:if test="HopResults/Result/SlotDuration">
          - <xsl:value-of select="HopResults/Result/SlotDuration" />
        </xsl:if>
      </b>
      <br />
      Verdict:
      <xsl:choose>
        <xsl:when test="not(HopResults/Result)">No results</xsl:when>
        <xsl:when test="HopResults/Result/Passed[. = 'False']">FAIL</xsl:when>
        <xsl:otherwise>PASS</xsl:otherwise>
      </xsl:choose>
      <br />
      <xsl:apply-templates select="Configuration | Limits" />
      <xsl:apply-templates select="HopResults[Result]" />
      <br />
    </div>
  </xsl:template>

  <xsl:template match="Configuration | Limits">
    <i><xsl:value-of select="name()" /></i>
    <xsl:call-template name="fields" />
  </xsl:template>

  <xsl:template match="HopResults">
    <xsl:variable name="hop" select="generate-id()" />
    <xsl:variable name="columns" select="Result/*[generate-id() = generate-id(key('column', concat($hop, '|', name()))[1])]" />
    <xsl:variable name="attributed" select="boolean(Result/@*)" />
    <i>Results, hopping <xsl:value-of select="HopMode" /></i>
    <table border="1" cellpadding="2" cellspacing="0">
      <tr>
        <xsl:if test="$attributed">
          <th><xsl:for-each select="Result[@*][1]/@*"><xsl:value-of select="name()" /><xsl:text> </xsl:text></xsl:for-each></th>
        </xsl:if>
        <xsl:for-each select="$columns">
          <th><xsl:value-of select="name()" /></th>
        </xsl:for-each>
      </tr>
      <xsl:for-each select="Result">
        <xsl:variable name="result" select="." />
        <tr>
          <xsl:if test="$attributed">
            <td><xsl:for-each select="@*"><xsl:value-of select="." /><xsl:text> </xsl:text></xsl:for-each></td>
          </xsl:if>
          <xsl:for-each select="$columns">
            <xsl:variable name="column" select="name()" />
            <td>
              <xsl:for-each select="$result/*[name() = $column]">
                <xsl:call-template name="value" />
              </xsl:for-each>
            </td>
          </xsl:for-each>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>

  <!-- A name/value table of the current element's children. -->
  <xsl:template name="fields">
    <table border="1" cellpadding="2" cellspacing="0">
      <xsl:for-each select="*">
        <tr>
          <td><xsl:value-of select="name()" /></td>
          <td><xsl:call-template name="value" /></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>

  <!-- An element's attributes, then its text or, for a group, a table of its children. -->
  <xsl:template name="value">
    <xsl:for-each select="@*[namespace-uri() = '']">
      <xsl:value-of select="name()" />=<xsl:value-of select="." /><xsl:text> </xsl:text>
    </xsl:for-each>
    <xsl:choose>
      <xsl:when test="*">
        <xsl:call-template name="fields" />
      </xsl:when>
      <xsl:otherwise>
        <xsl:value-of select="." />
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
